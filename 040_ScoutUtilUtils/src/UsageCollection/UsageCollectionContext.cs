namespace ScoutUtil.Utils.UsageCollection
{
    using System;
    using System.Globalization;
    using System.IO;
    using ScoutUtil.Utils.Common;

    /// <summary>
    /// Usage data (CEIP). Events are queued in DataDir/UsageData/usage.log for upload, and only after the
    /// collector was started, which CliUtil.InitCeipCollector does when the user has not turned collection off.
    /// </summary>
    public static class UsageCollectionContext
    {
        private static string collectedCommand;

        public static string UsageFile
        {
            get { return Path.Combine(Constants.DataDir, "UsageData", "usage.log"); }
        }

        public static void Start(string command)
        {
            collectedCommand = command;
            Logging.Info("Usage collection started.");
        }

        public static void OnHealthCheckCliExecutionTime(string status, double seconds)
        {
            if (collectedCommand == null)
            {
                return;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(UsageFile));
            File.AppendAllText(UsageFile, string.Format(CultureInfo.InvariantCulture, "{0:o}\tHealthCheckCliExecutionTime\tcommand={1}\tstatus={2}\tseconds={3:0.###}{4}",
                DateTime.UtcNow, collectedCommand, status, seconds, Environment.NewLine));
        }
    }
}
