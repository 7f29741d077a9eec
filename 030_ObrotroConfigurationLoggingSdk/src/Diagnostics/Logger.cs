using System.Globalization;

namespace Obrotro.ConfigurationLogging.Sdk.Diagnostics
{
    /// <summary>
    /// Diagnostics class for the entire system.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// The logging prefix.
        /// </summary>
        private static string LoggingPrefix = "[ConfigLogging] ";

        /// <summary>
        /// Traces the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="args">The args.</param>
        public static void TraceMsg(string value, params object[] args)
        {
            // The formatted result is discarded, so nothing is written. Format still throws
            // FormatException if the placeholders in value exceed args, or if the value has
            // unbalanced braces.
            string.Format(CultureInfo.InvariantCulture, LoggingPrefix + value, args);
        }
    }
}
