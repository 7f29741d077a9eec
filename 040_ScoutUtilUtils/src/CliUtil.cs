namespace ScoutUtil.Utils
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Management.Automation;
    using System.Net.Http;
    using System.Text.Json;
    using System.Threading;
    using ScoutUtil.Properties;
    using ScoutUtil.Utils.Common;
    using ScoutUtil.Utils.HealthCheck;
    using ScoutUtil.Utils.UsageCollection;

    /// <summary>
    /// The health-check command line: parameters are given by name (-Name value), checks are PowerShell
    /// scripts in the user's scripts folder, and the process ends through Exit with one of the ExitCodes.
    /// </summary>
    public static class CliUtil
    {
        public enum ExitCodes
        {
            Normal = 0,
            Failure = 1,
            Exception = 2
        }

        private const string CheckParameter = "Check";
        private const string UpdateScriptsParameter = "UpdateScripts";
        private const string DisableCeipParameter = "DisableCEIP";
        private const string ScriptResourcePrefix = "Scripts.";
        private static readonly string[] HelpParameters = { "Help", "?", "h" };

        /// <summary>Where the command line's messages go; the program sets it to the console.</summary>
        public static Action<string> LogAction = message => { };

        /// <summary>
        /// Unpacks the scripts built into this library into the scripts folder. A script already there is
        /// kept, so one fetched by UpdateScripts stays in use.
        /// </summary>
        public static void ExtractBuiltInScripts()
        {
            var assembly = typeof(CliUtil).Assembly;
            Directory.CreateDirectory(Constants.ScriptsDir);
            foreach (var resource in assembly.GetManifestResourceNames().Where(name => name.StartsWith(ScriptResourcePrefix, StringComparison.Ordinal)))
            {
                var fileName = resource.Substring(ScriptResourcePrefix.Length);
                var target = Path.Combine(Constants.ScriptsDir, fileName);
                if (File.Exists(target))
                {
                    continue;
                }

                using (var stream = assembly.GetManifestResourceStream(resource))
                using (var file = File.Create(target))
                {
                    stream.CopyTo(file);
                }

                Logging.Info("Extracted " + target);
                LogAction(string.Format(Resources.HealthCheckCLI_MessageScriptExtracted, fileName, Constants.ScriptsDir));
            }
        }

        /// <summary>
        /// Reads "-Name value" pairs from args, starting at index start. A name followed by another name or
        /// by nothing gets an empty value. Names are matched ignoring case.
        /// </summary>
        public static Dictionary<string, string> ParseParametersByName(string[] args, int start)
        {
            var parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (var i = start; i < args.Length; i++)
            {
                if (!IsParameterName(args[i]))
                {
                    throw new ArgumentException(string.Format(Resources.HealthCheckCLI_MessageUnexpectedArgument, args[i]));
                }

                var name = args[i].TrimStart('-');
                var value = string.Empty;
                if (i + 1 < args.Length && !IsParameterName(args[i + 1]))
                {
                    value = args[++i];
                }

                parameters.Add(name, value);
            }

            return parameters;
        }

        private static bool IsParameterName(string arg)
        {
            return arg.StartsWith("-", StringComparison.Ordinal) && arg.TrimStart('-').Length > 0;
        }

        public static bool IsHelpCommand(Dictionary<string, string> arguments)
        {
            return HelpParameters.Any(arguments.ContainsKey);
        }

        /// <summary>Prints the usage, the files the tool keeps, and the checks in the scripts folder.</summary>
        public static void Help()
        {
            LogAction(string.Format(Resources.HealthCheckCLI_Help, Constants.SettingsFile, Logging.LogFile, Constants.ScriptsDir));
            foreach (var script in Directory.GetFiles(Constants.ScriptsDir, "*.ps1").OrderBy(path => path, StringComparer.OrdinalIgnoreCase))
            {
                // Each script's first line is a comment telling what it checks.
                var summary = (File.ReadLines(script).FirstOrDefault() ?? string.Empty).TrimStart('#', ' ');
                LogAction(string.Format("  {0,-20} {1}", Path.GetFileNameWithoutExtension(script), summary));
            }
        }

        public static bool IsDisableCeipCommand(Dictionary<string, string> arguments)
        {
            return arguments.ContainsKey(DisableCeipParameter);
        }

        /// <summary>-DisableCEIP true turns usage collection off, false turns it on; the choice is saved in the settings.</summary>
        public static void SetHealthCheckCliCeipToggle(Dictionary<string, string> arguments)
        {
            bool disable;
            if (!bool.TryParse(arguments[DisableCeipParameter], out disable))
            {
                throw new ArgumentException(Resources.HealthCheckCLI_MessageCeipValue);
            }

            var settings = ReadSettings();
            settings[Constants.CEIP_ENABLED_SETTING] = (!disable).ToString();
            WriteSettings(settings);
            LogAction(disable ? Resources.HealthCheckCLI_MessageCeipOff : Resources.HealthCheckCLI_MessageCeipOn);
        }

        /// <summary>Starts usage collection for this run unless the user turned it off. Only parameter names are collected.</summary>
        public static void InitCeipCollector(Dictionary<string, string> arguments)
        {
            string enabled;
            if (ReadSettings().TryGetValue(Constants.CEIP_ENABLED_SETTING, out enabled) && bool.FalseString.Equals(enabled, StringComparison.OrdinalIgnoreCase))
            {
                Logging.Info("Usage collection is off.");
                return;
            }

            UsageCollectionContext.Start(string.Join(" ", arguments.Keys));
        }

        /// <summary>Takes the -UpdateScripts switch out of the arguments and tells whether it was there.</summary>
        public static bool FetchUpdateScriptsCommand(Dictionary<string, string> arguments)
        {
            return arguments.Remove(UpdateScriptsParameter);
        }

        /// <summary>
        /// Downloads the script package (a zip) from the update source named by the ScriptUpdateUrl setting and
        /// writes its scripts over those in the scripts folder.
        /// </summary>
        public static void UpdateScripts()
        {
            string url;
            if (!ReadSettings().TryGetValue(Constants.SCRIPT_UPDATE_URL_SETTING, out url))
            {
                url = Constants.DEFAULT_SCRIPT_UPDATE_URL;
            }

            Logging.Info("Fetching scripts from " + url);
            byte[] package;
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) })
            {
                package = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
            }

            var count = 0;
            using (var zip = new ZipArchive(new MemoryStream(package)))
            {
                foreach (var entry in zip.Entries.Where(e => e.Name.EndsWith(".ps1", StringComparison.OrdinalIgnoreCase)))
                {
                    entry.ExtractToFile(Path.Combine(Constants.ScriptsDir, entry.Name), true);
                    count++;
                }
            }

            LogAction(string.Format(Resources.HealthCheckCLI_MessageScriptsUpdated, count, url));
        }

        /// <summary>
        /// Runs the check named by -Check, passing the other parameters to its script, and prints what the script
        /// writes. The check passes when the script writes no error. Returns an error text when the check cannot run.
        /// </summary>
        public static string ExecuteCommandLine(Dictionary<string, string> arguments)
        {
            HealthCheckUtil.CheckStatusCode = -1;
            string checkName;
            if (!arguments.TryGetValue(CheckParameter, out checkName) || checkName.Length == 0)
            {
                return Resources.HealthCheckCLI_MessageNoCheck;
            }

            var scriptPath = Path.Combine(Constants.ScriptsDir, checkName + ".ps1");
            if (!File.Exists(scriptPath))
            {
                return string.Format(Resources.HealthCheckCLI_MessageCheckNotFound, checkName, Constants.ScriptsDir);
            }

            // A name with no value goes as "-Name" alone, bound as on a command line: a switch, or a missing argument.
            var parameters = arguments.Where(p => !p.Key.Equals(CheckParameter, StringComparison.OrdinalIgnoreCase)).ToDictionary(p => p.Value.Length == 0 ? "-" + p.Key : p.Key, p => p.Value.Length == 0 ? null : p.Value);
            LogAction(string.Format(Resources.HealthCheckCLI_MessageRunningCheck, checkName));
            try
            {
                using (var ps = PowerShell.Create())
                {
                    ps.AddScript(File.ReadAllText(scriptPath));
                    ps.AddParameters(parameters);
                    foreach (var output in PSUtils.InvokePS(ps, CancellationToken.None))
                    {
                        LogAction(output.ToString());
                    }

                    foreach (var error in ps.Streams.Error)
                    {
                        Logging.Error(checkName + ": " + error);
                        LogAction(error.ToString());
                    }

                    HealthCheckUtil.CheckStatusCode = ps.Streams.Error.Count == 0 ? 0 : 1;
                }
            }
            catch (RuntimeException ex)
            {
                Logging.Error("Check " + checkName + " did not run: " + ex.Message, ex);
                return ex.Message;
            }

            return string.Empty;
        }

        /// <summary>Prints the message and ends the process with the code.</summary>
        public static void Exit(ExitCodes code, string message)
        {
            Logging.Info(string.Format("Exit {0} ({1}): {2}", code, (int)code, message));
            LogAction(message);
            Environment.Exit((int)code);
        }

        private static Dictionary<string, string> ReadSettings()
        {
            if (!File.Exists(Constants.SettingsFile))
            {
                return new Dictionary<string, string>();
            }

            return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Constants.SettingsFile));
        }

        private static void WriteSettings(Dictionary<string, string> settings)
        {
            Directory.CreateDirectory(Constants.DataDir);
            File.WriteAllText(Constants.SettingsFile, JsonSerializer.Serialize(settings, new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
