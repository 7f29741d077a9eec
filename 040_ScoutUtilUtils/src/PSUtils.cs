/*
 * Wraps Windows PowerShell from C# so that callers can run scripts and commands, read their
 * output, and query local or remote machines. Each public method creates its own PowerShell
 * instance and disposes of it. Remote work goes through Invoke-Command with a ComputerName, which
 * getPSCommand builds for script text. InvokePS is the shared asynchronous runner that lets a
 * CancellationToken stop a pipeline. Failures are reported through the return value (false, empty
 * string, null, -1, None or Unknown) and through Logging or UploadContext.journal, so callers have
 * to check the result.
 */
namespace ScoutUtil.Utils
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Management.Automation;
    using System.Text;
    using System.Threading;
    using ScoutUtil.Properties;
    using ScoutUtil.Utils.Common;
    using ScoutUtil.Utils.Schedule;
    using ScoutUtil.Utils.TelemetryService;

    /// <summary>
    /// Stateless helpers with no shared fields, so each call stands alone. Most catches handle only
    /// RuntimeException, so other exception types, including OperationCanceledException from
    /// InvokePS, reach the caller.
    /// </summary>
    public static class PSUtils
    {
        /// <summary>
        /// Runs the command without cancellation by passing CancellationToken.None to the overload
        /// below.
        /// </summary>
        public static bool ExecutePSCommand(PSCommand command, string successString = null)
        {
            return ExecutePSCommand(command, CancellationToken.None, successString);
        }

        /// <summary>
        /// With no successString, success means the error stream is empty after the run. With a
        /// successString, success means some output object's text contains it, ignoring case, and
        /// the error stream is not checked. Cancelling the token makes InvokePS throw
        /// OperationCanceledException, which this method does not catch.
        /// </summary>
        public static bool ExecutePSCommand(PSCommand command, CancellationToken token, string successString = null)
        {
            try
            {
                using (PowerShell ps = PowerShell.Create())
                {
                    ps.Commands = command;
                    PSDataCollection<PSObject> results = InvokePS(ps, token);
                    if (string.IsNullOrEmpty(successString))
                    {
                        // Only the first error's message is logged, even when several were
                        // written.
                        if (ps.Streams.Error.Count > 0)
                        {
                            var message = ps.Streams.Error[0].Exception.Message;
                            Logging.Error(message);
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }

                    // Example: with successString "ok", an output "Status: OK" matches. If no
                    // object matches, or the output is empty, the method falls through to false.
                    foreach (PSObject p in results)
                    {
                        if (p.ToString().IndexOf(successString, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error(ex.Message, ex);
            }

            return false;
        }

        public static bool ExecutePSScript(string script, string successString = null)
        {
            return ExecutePSScript(script, CancellationToken.None, successString);
        }

        /// <summary>
        /// Each dictionary entry is bound as a named parameter of the script, so the keys must
        /// match the script's parameter names.
        /// </summary>
        public static bool ExecutePSScript(string script, Dictionary<string, string> parameters)
        {
            return ExecutePSScript(script, CancellationToken.None, null, parameters);
        }

        /// <summary>
        /// Runs synchronously without cancellation by pairing BeginInvoke with an immediate
        /// EndInvoke. Success is an empty error stream; output is ignored.
        /// </summary>
        public static bool ExecutePSScript(PSCommand command)
        {
            try
            {
                using (PowerShell ps = PowerShell.Create())
                {
                    // A null command leaves ps.Commands as created, with no commands assigned.
                    if (command != null)
                    {
                        ps.Commands = command;
                    }

                    var async = ps.BeginInvoke();
                    ps.EndInvoke(async);
                    if (ps.Streams.Error.Count > 0)
                    {
                        var message = ps.Streams.Error[0].Exception.Message;
                        Logging.Error(message);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error(ex.Message, ex);
            }

            return false;
        }

        /// <summary>
        /// Shared implementation of the script overloads. It follows the same success rules as
        /// ExecutePSCommand: an empty error stream when no successString is given, otherwise a
        /// case-insensitive substring match in any output object. Cancellation propagates as
        /// OperationCanceledException.
        /// </summary>
        public static bool ExecutePSScript(string script, CancellationToken token, string successString = null, Dictionary<string, string> parameters = null)
        {
            try
            {
                using (PowerShell ps = PowerShell.Create())
                {
                    ps.AddScript(script);
                    if (parameters != null)
                    {
                        // Parameters attach to the script just added, so this has to come after
                        // AddScript.
                        ps.AddParameters(parameters);
                    }

                    PSDataCollection<PSObject> results = InvokePS(ps, token);

                    if (string.IsNullOrEmpty(successString))
                    {
                        if (ps.Streams.Error.Count > 0)
                        {
                            var message = ps.Streams.Error[0].Exception.Message;
                            Logging.Error(message);
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        foreach (PSObject p in results)
                        {
                            if (p.ToString().IndexOf(successString, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error(ex.Message, ex);
            }

            return false;
        }

        /// <summary>
        /// Returns all output joined into one string, or an empty string if anything went to the
        /// error stream or a RuntimeException was thrown.
        /// </summary>
        public static string GetPSScriptOutput(string script)
        {
            string combinedOutText = string.Empty;
            try
            {
                using (PowerShell ps = PowerShell.Create())
                {
                    ps.AddScript(script);
                    PSDataCollection<PSObject> results = InvokePS(ps, CancellationToken.None);

                    if (ps.Streams.Error.Count > 0)
                    {
                        var message = ps.Streams.Error[0].Exception.Message;
                        Logging.Error(message);
                        return combinedOutText;
                    }

                    // Each output object is turned into text and the pieces are joined with single
                    // spaces; for example, outputs "a" and "b" become "a b".
                    combinedOutText = string.Join(" ", results.Select(item => item.ToString()).ToArray());
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error(ex.Message, ex);
            }

            return combinedOutText;
        }

        /// <summary>
        /// Same as GetPSScriptOutput, but for a prepared command: the text is joined with spaces,
        /// and the result is empty if any error was written or a RuntimeException occurred.
        /// </summary>
        public static string GetPSCommandOutput(PSCommand command)
        {
            string combinedOutText = string.Empty;
            try
            {
                using (PowerShell powershell = PowerShell.Create())
                {
                    powershell.Commands = command;
                    PSDataCollection<PSObject> results = InvokePS(powershell, CancellationToken.None);

                    if (powershell.Streams.Error.Count > 0)
                    {
                        var message = powershell.Streams.Error[0].Exception.Message;
                        Logging.Error(message);
                        return combinedOutText;
                    }

                    combinedOutText = string.Join(" ", results.Select(item => item.ToString()).ToArray());
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error(ex.Message, ex);
            }

            return combinedOutText;
        }

        /// <summary>
        /// Reads the InstallLocation registry value, either locally or on a remote machine through
        /// remoting. It returns an empty string when nothing is found, and null if the value is not
        /// a string.
        /// </summary>
        public static string GetTelemetryInstallDir(string remoteMachineName = null)
        {
            PSCommand psCommand = new PSCommand();
            // Locally the cmdlet is called directly. Remotely the same query runs as a script
            // block through Invoke-Command.
            if (remoteMachineName == null)
            {
                psCommand.AddCommand("Get-ItemProperty")
                        .AddParameter("Path", "Registry::HKEY_LOCAL_MACHINE\\Software\\Obrotro\\Install\\TelemetryService")
                        .AddParameter("Name", "InstallLocation");
            }
            else
            {
                var scriptBlock = ScriptBlock.Create("Get-ItemProperty -Path Registry::HKEY_LOCAL_MACHINE\\Software\\Obrotro\\Install\\TelemetryService  -Name InstallLocation");
                psCommand.AddCommand("Invoke-Command")
                        .AddParameter("ComputerName", remoteMachineName)
                        .AddArgument(scriptBlock);
            }

            string telemetryInstallDir = "";
            try
            {
                using (PowerShell ps = PowerShell.Create())
                {
                    ps.Commands = psCommand;
                    var returnObjCollection = ps.Invoke();

                    // Scans every property of every returned object. If several objects carry
                    // InstallLocation, the last one wins.
                    foreach (var r in returnObjCollection)
                    {
                        foreach (var p in r.Properties)
                        {
                            if (p.Name == "InstallLocation")
                            {
                                telemetryInstallDir = p.Value as string;
                            }
                        }
                    }

                    // Non-terminating errors are rethrown here so that they reach the catch below
                    // and get logged in the journal.
                    if (ps.Streams.Error.Count > 0)
                    {
                        throw ps.Streams.Error[0].Exception;
                    }
                }
            }
            catch (Exception ex)
            {
                // The journal may be null here, so it is checked before use.
                if (UploadContext.journal != null)
                {
                    UploadContext.journal.AddMessage(typeof(PSUtils).Name, "GetTelemetryInstallDir failed: {0}", ex.Message);
                }

                // On a remote failure the result is forced to empty. On a local failure any value
                // already read is kept.
                if (!string.IsNullOrEmpty(remoteMachineName))
                {
                    telemetryInstallDir = string.Empty;
                }
            }

            return telemetryInstallDir;
        }

        /// <summary>
        /// Returns the version text of the first matching uninstall entry, or an empty string when
        /// there is none or when the query throws.
        /// </summary>
        public static string GetTelemetryVersion(string remoteMachineName = null)
        {
            // For remote machines, the service is first started if it is set to automatic start,
            // before the version query runs.
            if (remoteMachineName != null)
            {
                TryStartRemoteTelemetryService(remoteMachineName);
            }

            string version = string.Empty;
            try
            {
                using (PowerShell psInstance = PowerShell.Create())
                {
                    // Checks both the 64-bit and the 32-bit (Wow6432Node) uninstall keys and keeps
                    // the DisplayVersion of entries whose DisplayName matches the wildcard.
                    string script = "@(Get-ItemProperty 'HKLM:\\Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\*','HKLM:\\Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\*' | Where { $_.DisplayName -like 'Obrotro Telemetry Service*'}).DisplayVersion";
                    Logging.Debug("Ready to go check telemetry version!");
                    psInstance.Commands = getPSCommand(script, remoteMachineName);
                    if (psInstance.Streams.Error.Count > 0)
                    {
                        var message = psInstance.Streams.Error[0].Exception.Message;
                        Logging.Error(message);
                        return version;
                    }

                    // Only the first output object is used; any other matching entries are
                    // ignored.
                    PSObject commandResult = psInstance.Invoke().FirstOrDefault();
                    if (commandResult != null)
                    {
                        version = commandResult.ToString();
                        return version;
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch uses the journal without a null check, so it relies on
                // UploadContext.journal having been set.
                UploadContext.journal.AddMessage(typeof(PSUtils).Name, "CheckTelemetryVersion failed: {0}", ex.Message);
            }

            return version;
        }

        /// <summary>
        /// Best effort only: nothing is returned, and any exception is logged at debug level and
        /// swallowed.
        /// </summary>
        private static void TryStartRemoteTelemetryService(string remoteMachineName)
        {
            // The remote script starts the service only when WMI reports its StartMode as Auto and
            // it is not already Running. Manual or disabled services are left alone.
            var command = string.Join(Environment.NewLine,
                "$ServiceName = '" + Constants.OBROTRO_TELEMETRY_SERVICE + "' ",
                "$arrService = Get-Service -Name $ServiceName",
                "$startMode = (Get-WmiObject -Class Win32_Service -Property StartMode -Filter \"Name = '$ServiceName'\").StartMode",
                "if (\"Auto\" -ieq $startMode -and $arrService.Status -ne 'Running' ){ ",
                "   Start-Service $ServiceName  } ");
            PSCommand psCommand = new PSCommand();
            ScriptBlock scriptBlock = ScriptBlock.Create(command);
            psCommand.AddCommand("Invoke-Command")
                    .AddParameter("ComputerName", remoteMachineName)
                    .AddArgument(scriptBlock);
            try
            {
                using (PowerShell psInstance = PowerShell.Create())
                {
                    psInstance.Commands = psCommand;
                    psInstance.Invoke();
                }
            }
            catch (Exception ex)
            {
                Logging.Debug($"try to start remote machine [{remoteMachineName}] Telemetry Service failed: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns true immediately for the local machine. For a remote machine it calls the WMI
        /// create method of win32_process and treats empty output as failure. On failure it fills
        /// statusText and fix from the resources; on success they are left unchanged.
        /// </summary>
        public static bool IsWMINoFirewall(ref string statusText, ref string fix, string remoteMachineName = null)
        {
            PSCommand pSCommand = new PSCommand();
            if (remoteMachineName == null)
            {
                return true;
            }

            pSCommand.AddCommand("Invoke-WmiMethod")
                    .AddParameter("Path", "win32_process")
                    .AddParameter("ComputerName", remoteMachineName)
                    .AddParameter("Name", "create");
            try
            {
                using (PowerShell ps = PowerShell.Create())
                {
                    ps.Commands = pSCommand;
                    var output = ps.Invoke();
                    // Empty output marks a failure. The first error's text then selects between
                    // the access-denied message and the firewall message.
                    if (output.Count == 0)
                    {
                        var errorStream = ps.Streams.Error;
                        if (errorStream.Count > 0 && errorStream[0].ToString().Contains("Access is denied"))
                        {
                            statusText = Resources.RowStatusRemoteAccess;
                            fix = Resources.RowFixRemoteAccess;
                        }
                        else
                        {
                            statusText = Resources.RowStatusWMIFireWall;
                            fix = Resources.RowFixWMIFireWall;
                        }

                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                UploadContext.journal.AddMessage(typeof(PSUtils).Name, "WMI firewall check failed: {0}", ex.Message);
                Logging.Error("WMI firewall check failed: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tests whether Win32_OperatingSystem can be read through WMI, locally or remotely. Empty
        /// output is failure, and statusText and fix are set only in that case.
        /// </summary>
        public static bool IsWMIReachable(ref string statusText, ref string fix, string remoteMachineName = null)
        {
            PSCommand pSCommand = new PSCommand();
            if (remoteMachineName == null)
            {
                // Locally Get-WmiObject runs directly. Remotely it runs inside a script block
                // through Invoke-Command, so the remoting connection also has to work.
                pSCommand.AddCommand("Get-WmiObject")
                    .AddArgument("Win32_OperatingSystem")
                    .AddParameter("ErrorVariable", "errVal");
            }
            else
            {
                var scriptBlock = ScriptBlock.Create("Get-WmiObject Win32_OperatingSystem -ErrorVariable errVal");
                pSCommand.AddCommand("Invoke-Command")
                        .AddParameter("ComputerName", remoteMachineName)
                        .AddArgument(scriptBlock);
            }

            try
            {
                using (PowerShell ps = PowerShell.Create())
                {
                    ps.Commands = pSCommand;
                    var output = ps.Invoke();
                    if (output.Count == 0)
                    {
                        var errorStream = ps.Streams.Error;
                        // An error whose text contains "Access is denied" is reported as a remote
                        // access problem. Any other failure is reported as a WMI problem.
                        if (errorStream.Count > 0 && errorStream[0].ToString().Contains("Access is denied"))
                        {
                            statusText = Resources.RowStatusRemoteAccess;
                            fix = Resources.RowFixRemoteAccess;
                        }
                        else
                        {
                            statusText = Resources.RowStatusWMI;
                            fix = Resources.RowFixWMI;
                        }

                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                UploadContext.journal.AddMessage(typeof(PSUtils).Name, "WMI check failed: {0}", ex.Message);
                Logging.Error("WMI check failed: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds an UploadSchedule from two cmdlet calls on one PowerShell instance: first the
        /// enabled flag, then, only if it is enabled, the schedule details. Returns null on errors,
        /// bad data or a RuntimeException.
        /// </summary>
        public static UploadSchedule GetScheduleStatus(string remoteMachineName = null)
        {
            try
            {
                using (PowerShell powerShell = PowerShell.Create())
                {
                    var IsSchedulerEnable = false;
                    powerShell.Commands = getPSCommand("Get-ObrotroCallHome", remoteMachineName);
                    // Only a bool IsEnabled value is taken. If several objects are returned, the
                    // last bool seen wins; if none is, the schedule counts as disabled.
                    foreach (var item in powerShell.Invoke())
                    {
                        if (item.Properties["IsEnabled"].Value is bool)
                        {
                            IsSchedulerEnable = (bool)item.Properties["IsEnabled"].Value;
                        }
                    }

                    // Stream errors are checked after the first call, and a failure gives null
                    // rather than an Off schedule.
                    if (powerShell.Streams.Error.Count > 0)
                    {
                        Logging.Error(powerShell.Streams.Error[0].Exception.Message);
                        return null;
                    }

                    var schedule = new UploadSchedule();
                    if (IsSchedulerEnable)
                    {
                        // Replacing Commands lets the same PowerShell instance run the second
                        // call.
                        powerShell.Commands = getPSCommand("Get-ObrotroCallHomeSchedule", remoteMachineName);
                        foreach (var item in powerShell.Invoke())
                        {
                            // Each returned object overwrites the same schedule. A null result,
                            // meaning StartTime was not a TimeSpan, aborts the whole lookup.
                            if (setScheduleStatus(schedule, item) == null)
                            {
                                return null;
                            }
                        }

                        if (powerShell.Streams.Error.Count > 0)
                        {
                            Logging.Error(powerShell.Streams.Error[0].Exception.Message);
                            return null;
                        }

                        return schedule;
                    }
                    else
                    {
                        // A disabled schedule is returned with Off frequency, and day, hour and
                        // minute keep their defaults.
                        schedule.frequency = ScheduleFrequency.Off;
                        return schedule;
                    }
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error(string.Format("GetSchedule failed: {0}", ex.Message));
                UploadContext.journal.AddMessage(typeof(PSUtils).Name, "GetSchedule failed: {0}", ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Wraps script text in a ScriptBlock run by Invoke-Command. Without a machine name it runs
        /// in the local runspace; with one it goes through PowerShell remoting to that computer.
        /// </summary>
        private static PSCommand getPSCommand(string cmdText, string machineName = null)
        {
            ScriptBlock cmdScriptBlock = ScriptBlock.Create(cmdText);
            var psCommand = new PSCommand();
            if (machineName == null)
            {
                psCommand.AddCommand("Invoke-Command")
                        .AddArgument(cmdScriptBlock);
            }
            else
            {
                psCommand.AddCommand("Invoke-Command")
                        .AddParameter("ComputerName", machineName)
                        .AddArgument(cmdScriptBlock);
            }

            return psCommand;
        }

        /// <summary>
        /// Builds a single-quoted PowerShell literal by doubling embedded single quotes, so O'Brien
        /// becomes 'O''Brien'. Null becomes ''.
        /// </summary>
        private static string QuotePSLiteral(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Copies one schedule object into schedule. It returns null when StartTime is not a
        /// TimeSpan; otherwise it returns the same schedule instance.
        /// </summary>
        public static UploadSchedule setScheduleStatus(UploadSchedule schedule, PSObject result)
        {
            string uploadFrequency = result.Properties["UploadFrequency"].Value.ToString();
            string dayOfWeek = result.Properties["DayOfWeek"].Value.ToString();
            TimeSpan timeSpan;
            // A boxed TimeSpan passes this type test, so any real TimeSpan value is accepted.
            if (result.Properties["StartTime"].Value is TimeSpan?)
            {
                timeSpan = (TimeSpan)result.Properties["StartTime"].Value;
            }
            else
            {
                return null;
            }

            // Matching is exact and case-sensitive. Values other than "Weekly" or "Daily" leave
            // frequency and day unchanged, but hour and minute are still set.
            if (uploadFrequency.Equals("Weekly"))
            {
                schedule.frequency = ScheduleFrequency.Weekly;
                // The day name is parsed ignoring case, so "monday" gives 1. A name that is not a
                // DayOfWeek makes Enum.Parse throw ArgumentException, which the RuntimeException
                // catch in GetScheduleStatus does not handle.
                schedule.day = (int)(DayOfWeek)Enum.Parse(typeof(DayOfWeek), dayOfWeek, true);
            }
            else if (uploadFrequency.Equals("Daily"))
            {
                schedule.frequency = ScheduleFrequency.Daily;
            }

            // Only hours and minutes are kept. For example, a StartTime of 02:30:45 gives hour 2
            // and minute 30.
            schedule.hour = timeSpan.Hours;
            schedule.minute = timeSpan.Minutes;

            return schedule;
        }

        /// <summary>
        /// Reads the LocalAppData environment variable. On a remote machine it is read inside the
        /// remote session, so the value is that session user's path. The result is empty if nothing
        /// is returned.
        /// </summary>
        public static string GetLocalAppDataDir(string remoteMachineName = null)
        {
            PSCommand psCmd = new PSCommand();
            if (remoteMachineName == null)
            {
                psCmd.AddCommand("Get-ChildItem")
                    .AddArgument("Env:LocalAppData");
            }
            else
            {
                var scriptBlock = ScriptBlock.Create("Get-ChildItem Env:LocalAppData");
                psCmd.AddCommand("Invoke-Command")
                    .AddParameter("ComputerName", remoteMachineName)
                    .AddArgument(scriptBlock);
            }

            string localAppDataDir = "";
            try
            {
                using (PowerShell ps = PowerShell.Create())
                {
                    ps.Commands = psCmd;
                    var returnObjCollection = ps.Invoke();

                    // Env: drive items expose the variable through a Value property; the last one
                    // found is kept.
                    foreach (var r in returnObjCollection)
                    {
                        foreach (var p in r.Properties)
                        {
                            if (p.Name == "Value")
                            {
                                localAppDataDir = p.Value as string;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                UploadContext.journal.AddMessage(typeof(PSUtils).Name, "GetLocalAppDataDir failed: {0}", ex.Message);
                Logging.Error("GetLocalAppDataDir failed: " + ex.Message);
            }

            return localAppDataDir;
        }

        /// <summary>
        /// Starts the pipeline asynchronously and blocks until it finishes or the token is
        /// signalled, whichever comes first. On cancellation it stops the pipeline and throws
        /// OperationCanceledException; otherwise it returns the output from EndInvoke.
        /// </summary>
        public static PSDataCollection<PSObject> InvokePS(PowerShell ps, CancellationToken cancel)
        {
            var result = ps.BeginInvoke();
            // Waiting on both handles lets cancellation interrupt a long-running script, which a
            // plain Invoke cannot do.
            WaitHandle.WaitAny(new[] { result.AsyncWaitHandle, cancel.WaitHandle });
            if (cancel.IsCancellationRequested)
            {
                // The pipeline is stopped before throwing, so it does not keep running after the
                // caller gives up.
                ps.Stop();
            }

            // This check also catches a token that was already cancelled or that fired just as the
            // pipeline finished.
            cancel.ThrowIfCancellationRequested();
            return ps.EndInvoke(result);
        }

        /// <summary>
        /// Opens url through the shell, or the default support article when url is null or empty.
        /// The default article link is logged to the journal even when a url is given. Failures are
        /// only written to the journal.
        /// </summary>
        public static void LaunchUrl(string url)
        {
            var helpURL = "https://support.vendor.example/article/KB000001";
            if (UploadContext.journal != null)
            {
                UploadContext.journal.AddMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, "Load Support Article {0}", helpURL);
            }

            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    System.Diagnostics.Process.Start(helpURL);
                }
                else
                {
                    System.Diagnostics.Process.Start(url);
                }
            }
            catch (Exception ex)
            {
                if (UploadContext.journal != null)
                {
                    UploadContext.journal.AddMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, "Failed to open url: {0} , threw {1}", url, ex.Message);
                }
            }
        }

        /// <summary>
        /// Opens Explorer with the file selected. The path is made absolute against the current
        /// directory first, and any exception is only logged.
        /// </summary>
        public static void ExploreFile(string filePath)
        {
            try
            {
                filePath = Path.GetFullPath(filePath);
                // Explorer's /select, switch highlights the item in its folder. The quotes keep
                // paths with spaces together.
                var argument = "/select,\"" + filePath + "\"";

                System.Diagnostics.Process.Start("explorer.exe", argument);
            }
            catch (Exception ex)
            {
                Logging.Error("Fail to open filepath with exception" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the major PowerShell version of the local or remote machine, for example 5. It
        /// returns -1 when there is no output or when any exception occurs, including a failure of
        /// int.Parse.
        /// </summary>
        public static int CheckPSVersion(string remoteMachineName = null)
        {
            Logging.Debug("Ready to go check PS version!");
            try
            {
                using (PowerShell psInstance = PowerShell.Create())
                {
                    string script = "$PSVersionTable.PSVersion.Major";
                    psInstance.Commands = getPSCommand(script, remoteMachineName);
                    if (psInstance.Streams.Error.Count > 0)
                    {
                        var message = psInstance.Streams.Error[0].Exception.Message;
                        Logging.Error(message);
                        return -1;
                    }

                    PSObject commandResult = psInstance.Invoke().FirstOrDefault();
                    if (commandResult != null)
                    {
                        return int.Parse(commandResult.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch uses the journal without a null check.
                UploadContext.journal.AddMessage(typeof(PSUtils).Name, "CheckPSVersion failed: {0}", ex.Message);
                Logging.Error("CheckPSVersion failed", ex);
            }

            return -1;
        }

        /// <summary>
        /// Moves or renames sourcePath to targetName with -Force, locally or through remoting. A
        /// relative destination resolves against the session's current location.
        /// </summary>
        public static bool RenameFile(string sourcePath, string targetName, string machineName = null)
        {
            PSCommand psCommand = new PSCommand();
            try
            {
                if (machineName == null)
                {
                    psCommand.AddCommand("Move-Item");
                    psCommand.AddParameter("Force");
                    psCommand.AddParameter("Path", sourcePath);
                    psCommand.AddParameter("Destination", targetName);
                }
                else
                {
                    // Both paths are passed as quoted literals, so quotes or spaces in a path
                    // cannot split the remote command text.
                    var scriptBlock = ScriptBlock.Create("Move-Item -Force -Path " + QuotePSLiteral(sourcePath) + " -Destination " + QuotePSLiteral(targetName));
                    psCommand.AddCommand("Invoke-Command")
                            .AddParameter("ComputerName", machineName)
                            .AddArgument(scriptBlock);
                }

                using (PowerShell ps = PowerShell.Create())
                {
                    ps.Commands = psCommand;
                    // Returns true only when Invoke does not throw and the error stream stays
                    // empty. Non-terminating errors such as a missing source count as failure.
                    ps.Invoke();
                    if (ps.Streams.Error.Count > 0)
                    {
                        Logging.Error("RenameFile failed: " + ps.Streams.Error[0].Exception.Message);
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the journal, not to Logging, and the method
                // returns false.
                UploadContext.journal.AddMessage(typeof(PSUtils).Name, "RenameFile failed: {0}", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Runs the role detection script from the resources on the machine and returns true when
        /// the role text contains roleType as a substring, case-sensitive.
        /// </summary>
        public static bool IsMachineRoleExist(string machineName, string roleType)
        {
            try
            {
                using (PowerShell powerShell = PowerShell.Create())
                {
                    string psScript = Encoding.UTF8.GetString(Resources.DetectMachineRole);
                    powerShell.Commands = getPSCommand(psScript, machineName);
                    PSDataCollection<PSObject> results = InvokePS(powerShell, CancellationToken.None);

                    if (results.Count > 0)
                    {
                        var machineRole = string.Join(" ", results.Select(item => item.ToString()).ToArray());
                        // Output shaped "A|B|C" is reduced to A followed by C, dropping the middle
                        // part. Output with any other number of '|' parts is used whole.
                        var results2 = machineRole.Split("|".ToCharArray());
                        if (results2.Length == 3)
                        {
                            machineRole = results2[0] + results2[2];
                        }

                        // This is a substring test, so a roleType that is a fragment of a longer
                        // role name also matches.
                        if (machineRole.Contains(roleType))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error(ex.Message, ex);
            }

            return false;
        }

        /// <summary>
        /// Uses the same detection script as IsMachineRoleExist but returns one role. The checks
        /// run in a fixed order, so the first match wins; for example, text "VDA DDC" gives XDDDC.
        /// It returns None when nothing matches or no output comes back.
        /// </summary>
        public static InstallationType GetRemoteMachineRole(string machineName)
        {
            try
            {
                using (PowerShell powerShell = PowerShell.Create())
                {
                    string psScript = Encoding.UTF8.GetString(Resources.DetectMachineRole);
                    powerShell.Commands = getPSCommand(psScript, machineName);
                    PSDataCollection<PSObject> results = InvokePS(powerShell, CancellationToken.None);

                    if (results.Count > 0)
                    {
                        var machineRole = string.Join(" ", results.Select(item => item.ToString()).ToArray());
                        var results2 = machineRole.Split("|".ToCharArray());
                        if (results2.Length == 3)
                        {
                            machineRole = results2[0] + results2[2];
                        }

                        if (machineRole.Contains("DDC"))
                        {
                            return InstallationType.XDDDC;
                        }
                        else if (machineRole.Contains("VDA"))
                        {
                            return InstallationType.XDVDA;
                        }
                        else if (machineRole.Contains("SF"))
                        {
                            return InstallationType.StoreFront;
                        }
                        else if (machineRole.Contains("PVS"))
                        {
                            return InstallationType.PVS;
                        }
                        else if (machineRole.Contains("SPA"))
                        {
                            return InstallationType.SPA;
                        }
                    }
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error(ex.Message, ex);
            }

            return InstallationType.None;
        }

        /// <summary>
        /// Returns every role whose key appears in the detected text, so one machine can yield
        /// several types. context works both as input and as output: it selects extra detection,
        /// and for "GetListOfDDCs" it is overwritten with the middle segment of the output.
        /// </summary>
        public static List<InstallationType> GetMachineRoles(string machineName, bool isLocalMachine, ref string context)
        {
            List<InstallationType> machineRoleTypelist = new List<InstallationType>();
            try
            {
                using (PowerShell powerShell = PowerShell.Create())
                {
                    string psScript = Encoding.UTF8.GetString(Resources.DetectMachineRole);

                    //When detecting the deployment type, also detect connector installation
                    if (context == "DetectDeploymentType")
                    {
                        // This changes the script only if it contains this exact text. Any
                        // difference in spacing or wording leaves connector detection off.
                        psScript = psScript.Replace("$DetectConnector = $false", "$DetectConnector = $true");
                    }

                    powerShell.Commands = getPSCommand(psScript, machineName);
                    PSDataCollection<PSObject> results = InvokePS(powerShell, CancellationToken.None);

                    if (results.Count > 0)
                    {
                        var machineRole = string.Join(" ", results.Select(item => item.ToString()).ToArray());
                        var results2 = machineRole.Split("|".ToCharArray());
                        // Example: "DDC|host1,host2|SF" sets the role text to "DDCSF" and, when
                        // context is "GetListOfDDCs", sets context to "host1,host2".
                        if (results2.Length == 3)
                        {
                            machineRole = results2[0] + results2[2];
                            if (context == "GetListOfDDCs")
                            {
                                context = results2[1];
                            }
                        }

                        Dictionary<string, InstallationType> dicType = new Dictionary<string, InstallationType>();
                        dicType.Add("DDC", InstallationType.XDDDC);
                        dicType.Add("VDA", InstallationType.XDVDA);
                        dicType.Add("SF", InstallationType.StoreFront);
                        dicType.Add("PVS", InstallationType.PVS);
                        dicType.Add("Connector", InstallationType.XDConnector);
                        dicType.Add("SPA", InstallationType.SPA);
                        foreach (var key in dicType.Keys)
                        {
                            // Each key is tested separately, so "DDCSF" yields both XDDDC and
                            // StoreFront.
                            if (machineRole.Contains(key))
                            {
                                machineRoleTypelist.Add(dicType[key]);
                            }
                        }
                    }
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error(ex.Message, ex);
            }

            return machineRoleTypelist;
        }

        /// <summary>
        /// Returns the ConsoleTargetDir registry value as text, or null when there is no output or
        /// a RuntimeException occurs. Cancelling the token throws OperationCanceledException to the
        /// caller.
        /// </summary>
        public static string GetPVSConsoleTargetDir(string machineName, CancellationToken token)
        {
            try
            {
                using (PowerShell psInstance = PowerShell.Create())
                {
                    var script = "(Get-ItemProperty -Path Registry::HKEY_LOCAL_MACHINE\\SOFTWARE\\obrotro\\ProvisioningServices -Name ConsoleTargetDir).ConsoleTargetDir";
                    psInstance.Commands = getPSCommand(script, machineName);
                    PSDataCollection<PSObject> results = InvokePS(psInstance, token);

                    if (results.Count > 0 && results[0] != null)
                    {
                        return results[0].ToString();
                    }
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error("GetPVSConsoleTargetDir exception: " + ex.Message);
            }

            return null;
        }

        public static PVSCollectionState GetPVSTaskState(string snapInLocation, int taskId, string machineName, CancellationToken token)
        {
            try
            {
                using (PowerShell psInstance = PowerShell.Create())
                {
                    // The module path is the snap-in DLL under snapInLocation, quoted as a
                    // literal. taskId is formatted as a plain integer.
                    string script = String.Format("Import-Module {0}; Get-PvsTask -TaskId {1}", QuotePSLiteral(snapInLocation + "\\Obrotro.PVS.SnapIn.dll"), taskId);
                    psInstance.Commands = getPSCommand(script, machineName);
                    PSDataCollection<PSObject> results = InvokePS(psInstance, token);

                    if (results.Count > 0 && results[0] != null)
                    {
                        var value = results[0].Properties["State"].Value;
                        // The State property is read as an integer; a missing or non-numeric State
                        // throws an exception that is not a RuntimeException and is not caught
                        // here.
                        var resultState = int.Parse(value.ToString());
                        // Only Started, Cancelled and Completed are mapped; any other number falls
                        // through to Unknown.
                        switch (resultState)
                        {
                            case (int)PVSCollectionState.Started:
                                return PVSCollectionState.Started;
                            case (int)PVSCollectionState.Cancelled:
                                return PVSCollectionState.Cancelled;
                            case (int)PVSCollectionState.Completed:
                                return PVSCollectionState.Completed;
                        }
                    }
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error("GetPVSTaskState exception: " + ex.Message);
            }

            return PVSCollectionState.Unknown;
        }

        /// <summary>
        /// Success means the error stream is empty after Stop-PvsTask runs; output is ignored.
        /// </summary>
        public static bool StopPvsTask(string snapInLocation, int taskId, string machineName)
        {
            try
            {
                using (PowerShell psInstance = PowerShell.Create())
                {
                    string script = String.Format("Import-Module {0}; Stop-PvsTask -TaskId {1}", QuotePSLiteral(snapInLocation + "\\Obrotro.PVS.SnapIn.dll"), taskId);
                    psInstance.Commands = getPSCommand(script, machineName);
                    InvokePS(psInstance, CancellationToken.None);
                    if (psInstance.Streams.Error.Count == 0)
                    {
                        return true;
                    }
                    else
                    {
                        Logging.Error("StopPvsTask Exception: " + psInstance.Streams.Error[0].Exception.Message);
                    }
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error("StopPvsTask exception: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Runs two queries on one PowerShell instance and fills osInfo as "name-version" and
        /// hardwareSpec as "manufacturer-model". A query with no output leaves its ref argument
        /// unchanged.
        /// </summary>
        public static bool GetMachineInfo(ref string osInfo, ref string hardwareSpec, string remoteMachineName = null)
        {
            try
            {
                PSCommand pSCommand1 = getPSCommand("Get-WMIObject win32_OperatingSystem | select-Object Name, Version", remoteMachineName);
                PSCommand pSCommand2 = getPSCommand("Get-CimInstance -Class CIM_ComputerSystem | Select-Object Manufacturer, Model ", remoteMachineName);
                using (PowerShell ps = PowerShell.Create())
                {
                    ps.Commands = pSCommand1;
                    var result = ps.Invoke().FirstOrDefault();
                    if (result != null)
                    {
                        var osName = result.Properties["Name"].Value.ToString();
                        // The WMI Name holds several '|'-separated parts, and only the text before
                        // the first '|' is kept. For example, "Windows Server|C:\Windows|..."
                        // becomes "Windows Server".
                        osName = osName.Split(new char[] { '|' }, 2)[0];
                        osInfo = osName + "-" + result.Properties["Version"].Value.ToString();
                    }

                    ps.Commands = pSCommand2;
                    result = ps.Invoke().FirstOrDefault();
                    if (result != null)
                    {
                        hardwareSpec = result.Properties["Manufacturer"].Value.ToString() + "-" + result.Properties["Model"].Value.ToString();
                    }

                    Logging.Debug(string.Format("Get machine info:{0} {1}", osInfo, hardwareSpec));
                }

                // Returns true even if either query returned nothing. False means only that an
                // exception was thrown.
                return true;
            }
            catch (Exception ex)
            {
                Logging.Error("GetMachineInfo: " + ex.Message);
            }

            return false;
        }
    }
}
