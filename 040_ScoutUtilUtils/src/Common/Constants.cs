namespace ScoutUtil.Utils.Common
{
    using System;
    using System.IO;

    public static class Constants
    {
        /// <summary>Windows service name of the telemetry service.</summary>
        public const string OBROTRO_TELEMETRY_SERVICE = "ObrotroTelemetryService";

        /// <summary>Setting that names the script update source.</summary>
        public const string SCRIPT_UPDATE_URL_SETTING = "ScriptUpdateUrl";

        /// <summary>Setting that holds the usage-collection (CEIP) toggle.</summary>
        public const string CEIP_ENABLED_SETTING = "CeipEnabled";

        /// <summary>Where the update source stand-in listens when no setting names another address.</summary>
        public const string DEFAULT_SCRIPT_UPDATE_URL = "http://127.0.0.1:8791/scripts.zip";

        /// <summary>The user's working folder: scripts, settings, log and usage data.</summary>
        public static string DataDir
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "ScoutUtil"); }
        }

        public static string ScriptsDir
        {
            get { return Path.Combine(DataDir, "Scripts"); }
        }

        public static string SettingsFile
        {
            get { return Path.Combine(DataDir, "settings.json"); }
        }
    }
}
