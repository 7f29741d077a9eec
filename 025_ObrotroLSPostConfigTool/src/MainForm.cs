/*
 * Configures the License Server after installation, either through the dialog or from a caller
 * that sets the values directly and runs the steps itself. UpdateInstallDetails must come first,
 * because it fills the install folder fields and the ports already in config.xml, and the later
 * steps build every path from those fields. OK in the dialog, or a direct caller through
 * SetConfigValues, leads to CheckPorts and then PostInstallConfigHelper. PostInstallConfigHelper
 * stops both services, runs a chain of steps that each run only while all earlier ones succeeded,
 * and restarts the services whatever happened. Every outcome is an int code, which GetErrorMessage
 * turns into text and LogResult writes to the trace and the Windows event log.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Obrotro.LSPostConfigTool;
using Obrotro.LSPostConfigTool.Properties;

namespace Inst
{
    /// <summary>
    /// The post installation dialog of the License Server, and the work behind it: the ports, the
    /// License Administrator password, the config file, the helper programs and the two services.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Registry key under HKLM where the License Server install writes its install details.
        /// </summary>
        public const string InstallRegKey = @"SOFTWARE\Obrotro\LicenseServer\Install";

        private const string RunOnceRegKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\RunOnce";
        private const string ConfigFileName = "config.xml";
        /// <summary>
        /// Both bounds are inclusive in CheckPassword: 8 and 256 characters pass, while 7 and 257
        /// fail.
        /// </summary>
        private const int PasswordMinLength = 8;
        private const int PasswordMaxLength = 256;
        /// <summary>
        /// 5 × 60 × 1000 = 300000 ms; a helper still running after five minutes is killed and
        /// counted as failed (-1).
        /// </summary>
        private const int HelperTimeoutMilliseconds = 5 * 60 * 1000;

        // Per port, in the order License Server, Vendor Daemon, Jazz (web), WSL.
        private static readonly int[] s_portInvalidCodes = { Constants.LMAdminPCLSPortInvalid, Constants.LMAdminPCVDPortInvalid, Constants.LMAdminPCWebPortInvalid, Constants.LMAdminPCWslPortInvalid };
        /// <summary>
        /// Indexed like m_ports, so CheckPorts can return the code that names the port that failed.
        /// </summary>
        private static readonly int[] s_portInUseCodes = { Constants.LMAdminPCLSPortInUse, Constants.LMAdminPCVDPortInUse, Constants.LMAdminPCWebPortInUse, Constants.LMAdminPCWSLPortInUse };
        /// <summary>
        /// Attribute names on the ports element of config.xml, in the same order;
        /// ReadInstallDetails reads them and WriteConfigFile writes them.
        /// </summary>
        private static readonly string[] s_portAttributes = { "licenseServer", "vendorDaemon", "webServer", "wsl" };

        /// <summary>
        /// Chooses console output over a message box in ErrorHandlingWorker.
        /// </summary>
        private bool m_silent;
        /// <summary>
        /// What RunConfigTool returns; it stays success when the dialog is cancelled or closed
        /// without OK.
        /// </summary>
        private int m_returnCode = Constants.LMAdminPCSuccess;
        /// <summary>
        /// These folders are filled from the registry by ReadInstallDetails, and LocalPath appends
        /// names to them directly, so a folder value must end with a separator.
        /// </summary>
        private string m_lsRoot;
        private string m_configDir;
        private string m_postConfigToolDir;
        private string m_wslInstallDir;
        private string m_lcsInstallDir;
        /// <summary>
        /// Starts at the defaults and is replaced by the config file values or by SetConfigValues;
        /// int.Parse later throws FormatException on a value that is not a number.
        /// </summary>
        private string[] m_ports = { Constants.LMAdminPCLSDefaultPort, Constants.LMAdminPCVDDefaultPort, Constants.LMAdminPCWebDefaultPort, Constants.LMAdminPCWslDefaultPort };
        /// <summary>
        /// Stays 0 for a port the config file doesn't give, because TryParse writes 0 on failure,
        /// so that port is probed for use unless it is 0.
        /// </summary>
        private int[] m_currentPorts = new int[4];
        /// <summary>
        /// Written as the enableLAC attribute; the dialog always passes the true constant, while a
        /// direct caller passes its own value.
        /// </summary>
        private string m_enableLac = Constants.LMAdminPCEnableLACUnset;
        // null leaves the License Administrator password as it is (silent mode).
        private string m_password;

        public MainForm()
        {
            InitializeComponent();
        }

        #region Steps called by Main
        /// <summary>
        /// An install that left the tool in the RunOnce key runs it after the restart: until then it must not run.
        /// </summary>
        public static int PostInstallConfigRunOnce()
        {
            // Matches by file name only, case-insensitively and anywhere in a value, so any
            // RunOnce command that contains the name counts.
            string exeName = Path.GetFileName(Application.ExecutablePath);
            // OpenSubKey opens read-only and gives null when the key is absent, which counts as no
            // pending run.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RunOnceRegKey))
            {
                if (key != null)
                {
                    foreach (string name in key.GetValueNames())
                    {
                        // Convert.ToString gives text for any value type, and the empty string for
                        // null, so every value can be searched.
                        if (Convert.ToString(key.GetValue(name)).IndexOf(exeName, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            LogResult(Constants.LMAdminPCRunOnce, Resources.RunOnceError);
                            return Constants.LMAdminPCRunOnce;
                        }
                    }
                }
            }
            return Constants.LMAdminPCSuccess;
        }

        /// <summary>
        /// Reads the install details from the registry and the current ports from the config file.
        /// </summary>
        public int UpdateInstallDetails()
        {
            // On failure the up-down boxes are left unset and the code is logged here, so the
            // caller only has to act on the return value.
            int retCode = ReadInstallDetails();
            if (retCode != Constants.LMAdminPCSuccess)
            {
                LogResult(retCode, GetErrorMessage(retCode));
                return retCode;
            }
            // m_ports now holds the config file values where the file gave them and the defaults
            // elsewhere.
            lsPortUpDown.Value = int.Parse(m_ports[0]);
            vdPortUpDown.Value = int.Parse(m_ports[1]);
            webPortUpDown.Value = int.Parse(m_ports[2]);
            wslPortUpDown.Value = int.Parse(m_ports[3]);
            return retCode;
        }

        /// <summary>
        /// Records in the registry that the Jazz web console is installed, for later upgrades.
        /// </summary>
        public int setJazzWasInstalled()
        {
            try
            {
                // CreateSubKey opens or creates the key for writing under HKLM, which needs
                // administrator rights; that is why the access and security exceptions are caught.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallRegKey))
                {
                    key.SetValue(Constants.LMCUpgradeKey, Constants.JazzV1Version);
                }
                return Constants.LMAdminPCSuccess;
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is System.Security.SecurityException || e is IOException)
            {
                LogResult(Constants.LMAdminPCUpgradeError, e.Message);
                return Constants.LMAdminPCUpgradeError;
            }
        }

        public void SetLaunchTypeSilent(bool silent)
        {
            m_silent = silent;
        }

        /// <summary>
        /// Shows the dialog and returns the return code of what OK applied.
        /// </summary>
        public int RunConfigTool()
        {
            // Application.Run blocks until the form closes; only okButton_Click changes
            // m_returnCode, and only after the ports pass.
            Application.Run(this);
            return m_returnCode;
        }

        public void SetConfigValues(string lsPort, string vdPort, string mcPort, string wslPort, string enableLac)
        {
            // All four ports are replaced at once, in LS, VD, web, WSL order; nothing is checked
            // until CheckPorts parses them.
            m_ports = new string[] { lsPort, vdPort, mcPort, wslPort };
            m_enableLac = enableLac;
        }

        /// <summary>
        /// Checks the ports, then applies the settings: the services are stopped, the startup
        /// licence put in place, the config file written, the helper programs run and the services
        /// started again.
        /// </summary>
        public int PostInstallConfigHelper()
        {
            // Checked again, even after okButton_Click has checked, because this public method can
            // be called without the dialog.
            int retCode = CheckPorts();
            if (retCode != Constants.LMAdminPCSuccess)
            {
                return retCode;
            }

            string lsFolder = LocalPath(m_lsRoot, Constants.LSFolderName);
            string myFiles = LocalPath(lsFolder, Constants.MyFilesFolderName);
            string configFile = Path.Combine(m_configDir, ConfigFileName);

            // WSL stops before the License Server and starts after it; the stop results are only
            // logged.
            ControlService(Constants.WSLServiceName, false);
            ControlService(Constants.LSServiceName, false);

            // Each later step runs only while retCode is still success, so the first failure
            // decides the code and skips the rest, but the services are still restarted below.
            retCode = MoveStartupLicence(myFiles);
            if (retCode == Constants.LMAdminPCSuccess)
            {
                retCode = WriteConfigFile(configFile);
            }
            // The port utility gets the quoted MyFiles folder followed by the License Server and
            // Vendor Daemon ports.
            if (retCode == Constants.LMAdminPCSuccess
                && RunHelper(LocalPath(lsFolder, Constants.LSPortUtilExe), Quote(myFiles) + " " + m_ports[0] + " " + m_ports[1], null) != 0)
            {
                retCode = Constants.LMAdminPCLSPortUtilError;
            }
            // A null m_password skips this step; otherwise the password goes to the helper on
            // standard input, not in the arguments, so it stays out of the logged command line.
            if (retCode == Constants.LMAdminPCSuccess && m_password != null
                && RunHelper(LocalPath(m_postConfigToolDir, Constants.AdminChangePExe), Quote(m_configDir), m_password) != 0)
            {
                retCode = Constants.LMAdminPCCannotChangeAdminDetails;
            }
            // The endpoint helper gets the quoted WSL folder and the WSL port.
            if (retCode == Constants.LMAdminPCSuccess
                && RunHelper(LocalPath(m_lcsInstallDir, Constants.LCSEndpointExe), Quote(m_wslInstallDir) + " " + m_ports[3], null) != 0)
            {
                retCode = Constants.LMAdminPCCannotRunEndpoint;
            }
            // LMAdmin gets the quoted path of the config file just written.
            if (retCode == Constants.LMAdminPCSuccess
                && RunHelper(LocalPath(lsFolder, Constants.LMAdminExe), Quote(configFile), null) != 0)
            {
                retCode = Constants.LMAdminPCCannotRunLMAdmin;
            }

            // Only the License Server start can change the result, and only when every earlier
            // step succeeded; null (no service manager) is not an error.
            WindowsServiceStatus? lsStatus = ControlService(Constants.LSServiceName, true);
            if (lsStatus.HasValue && lsStatus != WindowsServiceStatus.Successful && retCode == Constants.LMAdminPCSuccess)
            {
                retCode = Constants.LMAdminPCServiceStartTypeError;
            }
            // The WSL start result is logged by ControlService and otherwise ignored.
            ControlService(Constants.WSLServiceName, true);
            return retCode;
        }

        /// <summary>
        /// Logs the return code to the event log and shows its message: in a message box, or on
        /// the console in silent mode.
        /// </summary>
        public int ErrorHandlingWorker(int retCode)
        {
            // GetErrorMessage gives null for success, so success is logged but nothing is shown.
            string message = GetErrorMessage(retCode);
            LogResult(retCode, message);
            if (message != null)
            {
                if (m_silent)
                {
                    Console.WriteLine(message);
                }
                else
                {
                    MessageBox.Show(message, Resources.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retCode;
        }
        #endregion

        #region Rules
        /// <summary>
        /// Each port must be in range, the four must differ, and a port that changes must be free.
        /// </summary>
        public int CheckPorts()
        {
            int[] ports = new int[m_ports.Length];
            for (int i = 0; i < ports.Length; i++)
            {
                // int.Parse throws FormatException for a value that is not a number, rather than
                // returning a code.
                ports[i] = int.Parse(m_ports[i]);
                if (ports[i] < Constants.LMAdminPCPortMin || ports[i] > Constants.LMAdminPCPortMax)
                {
                    // The first out-of-range port decides the code: with LS and WSL both out of
                    // range, only the LS code is returned.
                    return s_portInvalidCodes[i];
                }
            }
            // Compares every pair once (six comparisons for four ports); any duplicate gives the
            // one shared code.
            for (int i = 0; i < ports.Length; i++)
            {
                for (int j = i + 1; j < ports.Length; j++)
                {
                    if (ports[i] == ports[j])
                    {
                        return Constants.LMAdminPCSamePorts;
                    }
                }
            }
            for (int i = 0; i < ports.Length; i++)
            {
                // Only ports that differ from the config file's are probed, since a port the
                // running service already holds would otherwise look busy.
                if (ports[i] != m_currentPorts[i] && IsPortInUse(ports[i]))
                {
                    return s_portInUseCodes[i];
                }
            }
            return Constants.LMAdminPCSuccess;
        }

        /// <summary>
        /// Returns the message for a password that can't be set, or null for a good one.
        /// </summary>
        public static string CheckPassword(string password, string confirmPassword)
        {
            // String equality is ordinal and case-sensitive, so only the exact default text is
            // refused.
            if (password == Constants.LMAdminDefaultAdminString)
            {
                return Resources.PasswordNonDefaultError;
            }
            // Length counts UTF-16 chars; the message for a bad length is the same text as the
            // label above the password box.
            if (password.Length < PasswordMinLength || password.Length > PasswordMaxLength)
            {
                return Resources.PasswordLabel;
            }
            // Checked last, so a password that is both too short and mismatched reports the
            // length.
            if (password != confirmPassword)
            {
                return Resources.PasswordMismatchError;
            }
            return null;
        }

        private static bool IsPortInUse(int port)
        {
            // Probes by binding on all interfaces; any SocketException, including a refused
            // permission, counts as in use.
            TcpListener listener = new TcpListener(IPAddress.Any, port);
            try
            {
                listener.Start();
                return false;
            }
            catch (SocketException)
            {
                return true;
            }
            finally
            {
                // Stop in finally releases the port straight after the probe.
                listener.Stop();
            }
        }
        #endregion

        #region Install details, files and programs
        private int ReadInstallDetails()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(InstallRegKey))
            {
                if (key == null)
                {
                    // A missing install key is the first failure checked, before any folder test.
                    return Constants.LMAdminPCLsRegistryReadError;
                }
                // The cast gives null for a missing value or one that is not a string; only the
                // root, config and LCS folders are checked below.
                m_lsRoot = key.GetValue(Constants.LMAdminRootRegKeyValue) as string;
                m_configDir = key.GetValue(Constants.LMAdminConfigRegKeyValue) as string;
                m_postConfigToolDir = key.GetValue(Constants.LMAdminPostConfigToolDir) as string;
                m_wslInstallDir = key.GetValue(Constants.WSLInstallDir) as string;
                m_lcsInstallDir = key.GetValue(Constants.LMAdminLCSInstallLocRegKeyValue) as string;
            }
            // The checks run in order, so the first missing folder decides the code.
            if (string.IsNullOrEmpty(m_lsRoot) || !Directory.Exists(LocalPath(m_lsRoot, Constants.LSFolderName)))
            {
                return Constants.LMAdminPCLsRootLocNotFound;
            }
            if (!Directory.Exists(LocalPath(LocalPath(m_lsRoot, Constants.LSFolderName), Constants.MyFilesFolderName)))
            {
                return Constants.LMAdminPCLicFileLocNotFound;
            }
            if (string.IsNullOrEmpty(m_configDir) || !Directory.Exists(m_configDir))
            {
                return Constants.LMAdminConfigLocationNotFound;
            }
            if (string.IsNullOrEmpty(m_lcsInstallDir) || !Directory.Exists(m_lcsInstallDir))
            {
                return Constants.LMAdminLCSInstallLocNotFound;
            }

            // The ports set by an earlier run are the ones shown, and the ones not checked for use.
            string configFile = Path.Combine(m_configDir, ConfigFileName);
            // With no file the defaults stay in m_ports and m_currentPorts stays all zeros.
            if (File.Exists(configFile))
            {
                try
                {
                    XmlDocument config = new XmlDocument();
                    config.Load(configFile);
                    // The cast gives null when the node is absent, which ends the loop; a missing
                    // or non-numeric attribute keeps its default.
                    XmlElement ports = (XmlElement)config.SelectSingleNode("/configuration/ports");
                    for (int i = 0; ports != null && i < s_portAttributes.Length; i++)
                    {
                        if (int.TryParse(ports.GetAttribute(s_portAttributes[i]), out m_currentPorts[i]))
                        {
                            m_ports[i] = m_currentPorts[i].ToString();
                        }
                    }
                }
                catch (XmlException)
                {
                    // A malformed file ends the read with an error instead of being silently
                    // replaced later by WriteConfigFile.
                    return Constants.LMAdminServerXmlError;
                }
            }
            return Constants.LMAdminPCSuccess;
        }

        private int MoveStartupLicence(string myFiles)
        {
            // A new startup licence left under the temporary name replaces the current one;
            // without it the current licence stays.
            string newLicence = Path.Combine(myFiles, Constants.ObrotroStartupLicTempName);
            string licence = Path.Combine(myFiles, Constants.ObrotroStartupLicName);
            try
            {
                if (File.Exists(newLicence))
                {
                    // File.Delete does nothing for a missing file, and File.Move fails when the
                    // target exists, hence the delete first.
                    File.Delete(licence);
                    File.Move(newLicence, licence);
                }
                return Constants.LMAdminPCSuccess;
            }
            catch (IOException e)
            {
                LogResult(Constants.LMAdminPCException, e.Message);
                return Constants.LMAdminPCException;
            }
        }

        private int WriteConfigFile(string configFile)
        {
            try
            {
                XmlDocument config = new XmlDocument();
                // An existing file is loaded so that elements and attributes this tool does not
                // set survive the rewrite.
                if (File.Exists(configFile))
                {
                    config.Load(configFile);
                }
                else
                {
                    // The new root is named configuration, matching the /configuration/ports path
                    // that ReadInstallDetails reads.
                    config.AppendChild(config.CreateElement("configuration"));
                }
                XmlElement ports = GetElement(config, "ports");
                for (int i = 0; i < s_portAttributes.Length; i++)
                {
                    ports.SetAttribute(s_portAttributes[i], m_ports[i]);
                }
                XmlElement webServer = GetElement(config, "webServer");
                webServer.SetAttribute("enableLAC", m_enableLac);
                // cipherList is overwritten with the constant on every run.
                webServer.SetAttribute("cipherList", Constants.ConfigFileCipherAttr);
                config.Save(configFile);
                return Constants.LMAdminPCSuccess;
            }
            catch (Exception e) when (e is XmlException || e is IOException || e is UnauthorizedAccessException)
            {
                LogResult(Constants.LMAdminServerXmlError, e.Message);
                return Constants.LMAdminServerXmlError;
            }
        }

        private static XmlElement GetElement(XmlDocument config, string name)
        {
            // The relative XPath searches only the root's direct children; the first match is
            // used, and a missing element is appended at the end.
            XmlElement element = (XmlElement)config.DocumentElement.SelectSingleNode(name);
            if (element == null)
            {
                element = (XmlElement)config.DocumentElement.AppendChild(config.CreateElement(name));
            }
            return element;
        }

        /// <summary>
        /// Runs a helper program and returns its exit code, or -1 when it can't be run.
        /// </summary>
        private static int RunHelper(string program, string arguments, string input)
        {
            // Only the program and arguments are traced, never the standard input text.
            Trace.WriteLine("LSPCT: running " + program + " " + arguments);
            ProcessStartInfo startInfo = new ProcessStartInfo(program, arguments);
            // UseShellExecute must be false for standard input to be redirected and for
            // CreateNoWindow to apply.
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardInput = (input != null);
            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    if (input != null)
                    {
                        // The line is written and then the stream is closed, so a helper reading
                        // to the end sees one line and end of input.
                        process.StandardInput.WriteLine(input);
                        process.StandardInput.Close();
                    }
                    if (!process.WaitForExit(HelperTimeoutMilliseconds))
                    {
                        // A killed helper gives -1, like one that can't start; callers treat any
                        // non-zero code as failure.
                        process.Kill();
                        return -1;
                    }
                    LogResult(Constants.LMAdminPCSuccess, program + " returned " + process.ExitCode);
                    return process.ExitCode;
                }
            }
            catch (Win32Exception e)
            {
                // Process.Start raises Win32Exception when, for example, the program file does not
                // exist.
                LogResult(Constants.LMAdminPCException, program + ": " + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Stops or starts a service and logs the result, which is null where there is no service manager.
        /// </summary>
        private static WindowsServiceStatus? ControlService(string serviceName, bool start)
        {
            WindowsService service = new WindowsService(serviceName);
            try
            {
                // WindowsService is given only the name; its own status value is what gets logged
                // and returned.
                WindowsServiceStatus status = start ? service.Start() : service.Stop();
                LogResult(Constants.LMAdminPCSuccess, serviceName + (start ? " start: " : " stop: ") + status);
                return status;
            }
            catch (NotImplementedException e)
            {
                // No service manager on this system (Mono): the services are left as they are.
                LogResult(Constants.LMAdminPCSuccess, serviceName + ": the service manager is not available: " + e.Message);
                return null;
            }
        }
        #endregion

        #region Messages and event log
        private static string GetErrorMessage(int retCode)
        {
            // Any code without its own case gets the improper-install text with the number
            // appended, e.g. code 42 gives that text followed by " (42)".
            switch (retCode)
            {
                case Constants.LMAdminPCSuccess:
                    return null;
                case Constants.LMAdminPCRunOnce:
                    return Resources.RunOnceError;
                case Constants.LMAdminPCAnotherInstanceOfToolRunning:
                    return Resources.AnotherInstanceOfToolRunning;
                case Constants.LMAdminPCLSPortInvalid:
                    return Resources.LSPortInvalid;
                case Constants.LMAdminPCVDPortInvalid:
                    return Resources.VDPortInvalid;
                case Constants.LMAdminPCWebPortInvalid:
                    return Resources.WebPortInvalid;
                case Constants.LMAdminPCWslPortInvalid:
                    return Resources.WslPortInvalid;
                case Constants.LMAdminPCLSPortInUse:
                    return Resources.LSPortInUse;
                case Constants.LMAdminPCVDPortInUse:
                    return Resources.VDPortInUse;
                case Constants.LMAdminPCWebPortInUse:
                    return Resources.WebPortInUse;
                case Constants.LMAdminPCWSLPortInUse:
                    return Resources.WslPortInUse;
                case Constants.LMAdminPCSamePorts:
                    return Resources.PortsUniqueError;
                case Constants.LMAdminPCLSPortUtilError:
                    return Resources.LsPortUtilError;
                case Constants.LMAdminPCCannotChangeAdminDetails:
                    return Resources.SetPasswordError;
                case Constants.LMAdminPCCannotRunLMAdmin:
                    return Resources.RunLMAdminExeError;
                default:
                    return Resources.ImproperInstall + " (" + retCode + ")";
            }
        }

        private static void LogResult(int retCode, string message)
        {
            // Traced first, so the message is kept even when the event log write fails.
            Trace.WriteLine("LSPCT: return code " + retCode + ": " + message);
            try
            {
                string source = Resources.eventLogsName;
                // Creating an event source needs administrator rights; any failure in this block
                // is only traced, so logging does not stop the tool.
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, source);
                }
                // The event id is the base number plus the code, so each code gets its own id; a
                // null message is replaced by the code.
                EventLog.WriteEntry(source, message ?? "Return code " + retCode,
                    retCode == Constants.LMAdminPCSuccess ? EventLogEntryType.Information : EventLogEntryType.Error,
                    Constants.LMAdminPCEventLogBaseNum + retCode);
            }
            catch (Exception e)
            {
                Trace.WriteLine("LSPCT: event log: " + e.Message);
            }
        }
        #endregion

        #region Dialog
        /// <summary>
        /// The License Administrator note for the account the tool runs under, or null.
        /// </summary>
        private static string GetAdminInfo()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            string info = null;
            // The System account and administrators get the system-context note.
            if (identity.IsSystem || new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator))
            {
                info = Resources.LACAdminInfoInSystemContext;
            }
            else if (!string.Equals(Environment.UserDomainName, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                // A user domain different from the machine name means a domain account; a local
                // non-admin account gets null, which leaves the designer's info panel hidden.
                info = Resources.LACDomainAdminInfo;
            }
            // The resource text marks line breaks with <LineBreak/>, which becomes the platform
            // newline here.
            return info == null ? null : info.Replace("<LineBreak/>", Environment.NewLine);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The password is checked before the ports, and a bad one keeps the dialog open.
            string passwordError = CheckPassword(passwordTextBox.Text, confirmPasswordTextBox.Text);
            if (passwordError != null)
            {
                MessageBox.Show(passwordError, Resources.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SetConfigValues(lsPortUpDown.Value.ToString(), vdPortUpDown.Value.ToString(), webPortUpDown.Value.ToString(),
                wslPortUpDown.Value.ToString(), Constants.LMAdminPCEnableLACTrue);

            // A port that breaks a rule keeps the dialog open; what applying returns ends the tool.
            int retCode = CheckPorts();
            if (retCode != Constants.LMAdminPCSuccess)
            {
                ErrorHandlingWorker(retCode);
                return;
            }
            // Set only after the ports pass; TextBox.Text is never null, so a dialog run always
            // reaches the password helper.
            m_password = passwordTextBox.Text;
            // Failures of the apply steps are not shown here; the code goes back to the caller
            // through RunConfigTool.
            m_returnCode = PostInstallConfigHelper();
            // The dialog closes after applying, whatever the result.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel leaves m_returnCode at success and applies nothing.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private static string LocalPath(string folder, string name)
        {
            // Backslashes in the name become the platform separator, so the same constants work on
            // Mono: LocalPath("/opt/ls/", "bin\\x") gives "/opt/ls/bin/x".
            return folder + name.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static string Quote(string path)
        {
            // Quoting keeps a path with spaces as one argument on the helper's command line.
            return "\"" + path + "\"";
        }
        #endregion
    }
}
