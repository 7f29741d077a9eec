/*
 * Runs the post-install configuration tool as a chain of steps, each returning an integer code. It
 * reads the entry assembly's GUID and takes a mutex named after it, so a second running copy stops
 * with INSTANCE_ALREADY_EXIST. It then runs the one-time and install-detail steps on MainForm and
 * picks a mode by parameter count. With no arguments the interactive tool runs; otherwise it runs
 * silently with four ports. A nonzero code from the steps listed ends the run and becomes the
 * result.
 */
using System;
using System.Diagnostics;
using Inst;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Threading;
using Obrotro.LSPostConfigTool.Properties;
using System.Windows.Forms;

namespace Obrotro.LSPostConfigTool
{
    class LSPostConfigToolMain
    {
        /// <summary>
        /// Holds the single-instance mutex for the rest of the process; CheckInstance assigns it.
        /// </summary>
        private static Mutex s_instanceMutex;

        /// <summary>
        /// Copies the GUID from the entry assembly's GuidAttribute into guid. If the attribute is
        /// absent, it logs and ends the process with IMPROPER_INSTALLATION, so the method only
        /// returns 0.
        /// </summary>
        public static int CheckGUID(ref string guid)
        {
            int retCode = 0;
            object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(GuidAttribute), false);
            if (attributes.Length > 0)
            {
                guid = ((GuidAttribute)attributes[0]).Value;
                Trace.WriteLine("LSPCT: CheckGUID: LSPCT GUID is" + ((GuidAttribute)attributes[0]).Value);
            }
            else
            {
                Trace.WriteLine("LSPCT: CheckGUID: LSPCT GUID is missing!!!!!!!!!!");
                retCode = (int)Constants.RETURN_TYPE.IMPROPER_INSTALLATION;
                Trace.WriteLine("LSPCT: CheckGUID: GUID not found Return code " + retCode);
                Environment.Exit(retCode);
            }
            return retCode;
        }

        public static int CheckInstance(string guid)
        {
            int retCode = 0;
            bool createdNew;
            // The Global\ prefix puts the name in the machine-wide namespace, so copies running in
            // other sessions also collide.
            string mutexName = string.Format("Global\\{0}", guid);
            // Asks for initial ownership; createdNew is false when a mutex of this name already
            // exists.
            s_instanceMutex = new Mutex(true, mutexName, out createdNew);
            // If mutex already exists
            if (!createdNew)
            {
                retCode = (int)Constants.RETURN_TYPE.INSTANCE_ALREADY_EXIST;
            }
            return retCode;
        }

        public static int ValidateArgs(ArgumentsParser CmdLine)
        {
            int retCode = 0;
            // Silent mode needs exactly four distinct parameters with all four ports non-empty. A
            // repeated name counts once, since only its first value is kept. An extra switch or a
            // missing port gives SILENT_MODE_ARG_INVALID, which also becomes the process exit
            // code.
            if (((CmdLine.Count != 4) || string.IsNullOrEmpty(CmdLine["LSPORT"]) || string.IsNullOrEmpty(CmdLine["VDPORT"])
                || string.IsNullOrEmpty(CmdLine["MCPORT"]) || string.IsNullOrEmpty(CmdLine["WSLPORT"])))
            {
                retCode = (int)Constants.RETURN_TYPE.SILENT_MODE_ARG_INVALID;
                Trace.WriteLine("LSPCT: LSPostConfigTool-silent error: Return code " + retCode);
                Console.WriteLine("LSPostConfigTool-silent error: Return code " + retCode);
                Environment.ExitCode = retCode;
                return retCode;
            }
            return retCode;
        }

        [STAThread]
        static int Main(string[] args)
        {
            int retCode = -1;
            string guid = string.Empty;
            ArgumentsParser CmdLine = new ArgumentsParser(args);
            try
            {
                retCode = LSPostConfigToolMain.CheckGUID(ref guid);
                if (retCode != 0)
                {
                    return retCode;
                }

                // The form must exist before the instance check, because a duplicate instance is
                // reported through it.
                MainForm objMainForm = new MainForm();

                retCode = LSPostConfigToolMain.CheckInstance(guid);
                if (retCode != 0)
                {
                    objMainForm.ErrorHandlingWorker(retCode);
                    Trace.WriteLine("LSPCT: LSPostConfigTool error: Return code " + retCode);
                    Environment.Exit(retCode);
                    return retCode;
                }

                // Run script if conditions put for check as per #455536.
                retCode = MainForm.PostInstallConfigRunOnce();

                //NewLSPost change: Run update installDetails.
                if (retCode == 0)
                {
                    // Runs only when the one-time step returned 0; a nonzero code from either step
                    // ends the run below.
                    retCode = objMainForm.UpdateInstallDetails();
                }

                if (retCode != 0)
                {
                    return retCode;
                }

                retCode = objMainForm.setJazzWasInstalled();

                if (retCode != 0)
                {
                    return retCode;
                }

                // Zero parsed parameters selects interactive mode; any parameter at all selects
                // silent mode.
                if (CmdLine.Count == 0)
                {
                    Trace.WriteLine("LSPCT: LSPostConfigTool-non silent mode 1 " + retCode);
                    objMainForm.SetLaunchTypeSilent(false);
                    if (retCode != 0)
                    {
                        objMainForm.ErrorHandlingWorker(retCode);
                        Environment.Exit(retCode);
                        return retCode;
                    }

                    retCode = objMainForm.RunConfigTool();
                    if (retCode != 0)
                    {
                        Trace.WriteLine("LSPCT: LSPostConfigTool-non silent mode error: " + retCode);
                        objMainForm.ErrorHandlingWorker(retCode);
                    }
                }
                else
                {
                    Trace.WriteLine("LSPCT: LSPostConfigTool-silent mode  " + retCode);
                    objMainForm.SetLaunchTypeSilent(true);
                    if (retCode != 0)
                    {
                        objMainForm.ErrorHandlingWorker(retCode);
                        Trace.WriteLine("LSPCT: LSPostConfigTool-silent error: Return code " + retCode);
                        Environment.Exit(retCode);
                        return retCode;
                    }

                    retCode = ValidateArgs(CmdLine);
                    if (retCode != 0)
                    {
                        return retCode;
                    }

                    Trace.WriteLine("LSPCT: Post Install config tool invoked with arguments:" + " LSPORT:" + CmdLine["LSPORT"] + " VDPORT:" + CmdLine["VDPORT"] + " MCPORT:" + CmdLine["MCPORT"] + " WSLPORT:" + CmdLine["WSLPORT"] + " ENABLELAC: 1");

                    // A port given as "0" is replaced by its default, for example "-LSPORT 0"
                    // applies 27000 and "-WSLPORT 0" applies 8083. The final "1" matches the
                    // "ENABLELAC: 1" written to the log.
                    objMainForm.SetConfigValues((CmdLine["LSPORT"] == "0" ? "27000" : CmdLine["LSPORT"]),
                                                (CmdLine["VDPORT"] == "0" ? "7279" : CmdLine["VDPORT"]),
                                                    (CmdLine["MCPORT"] == "0" ? "8082" : CmdLine["MCPORT"]),
                                                        (CmdLine["WSLPORT"] == "0" ? "8083" : CmdLine["WSLPORT"]), "1");

                    retCode = objMainForm.PostInstallConfigHelper();
                    // The result goes to ErrorHandlingWorker even when it is 0; only a nonzero
                    // code is also written to the console.
                    objMainForm.ErrorHandlingWorker(retCode);

                    if (retCode != 0)
                    {
                        Console.WriteLine("LSPostConfigTool-silent error: Return code " + retCode);
                    }
                }

                // The code is stored as the process exit code as well as returned from Main.
                Environment.ExitCode = retCode;
                return retCode;
            }
            catch (FormatException fmte)
            {
                // Only FormatException is caught and mapped to RC_ERROR_GENERIC; other exceptions
                // leave Main.
                Trace.WriteLine("LSPCT: LSPostConfigTool: exception in main " + fmte);
                return (int)Constants.RETURN_TYPE.RC_ERROR_GENERIC;
            }
        }

    }
}
