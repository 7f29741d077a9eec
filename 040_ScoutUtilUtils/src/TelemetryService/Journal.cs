namespace ScoutUtil.Utils.TelemetryService
{
    using ScoutUtil.Utils.Common;

    /// <summary>Diagnostics journal of an upload: each message goes to the log with its source.</summary>
    public class Journal
    {
        public void AddMessage(string source, string format, params object[] args)
        {
            Logging.Info("[" + source + "] " + string.Format(format, args));
        }
    }
}
