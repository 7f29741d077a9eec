/*
 * Routes the library's trace calls through one shared log source. Each helper fixes a category and
 * severity: entry/exit traces at Verbose, messages at Info, errors at Warning. The message and its
 * arguments pass through unchanged.
 */
using Obrotro.Diagnostics;
using Obrotro.Diagnostics.Trace;
using Obrotro.Fma.Sdk.Utilities;

namespace Obrotro.Fma.Sdk.ActiveDirectory
{
    /// <summary>
    /// The trace lines of the Active Directory library, written through its log source.
    /// </summary>
    internal static class Log
    {
        /// <summary>
        /// Created once, on first use of the class, and handed the nested module type, whose
        /// attribute holds the module name and identifier.
        /// </summary>
        private static readonly LogSourceModule Source = new LogSourceModule("Obrotro.Fma.Sdk.ActiveDirectory", typeof(ActiveDirectoryCdfModule));

        public static void TraceEntryExit(string traceMessage, params object[] args)
        {
            Source.LogCdfTrace(Category.Entryexit, SeverityLevel.Verbose, traceMessage, args);
        }

        public static void TraceMsg(string traceMessage, params object[] args)
        {
            Source.LogCdfTrace(Category.Msg, SeverityLevel.Info, traceMessage, args);
        }

        public static void TraceErr(string traceMessage, params object[] args)
        {
            Source.LogCdfTrace(Category.Error, SeverityLevel.Warning, traceMessage, args);
        }

        /// <summary>
        /// Has no members; only its type and attribute are used, through the Source field above.
        /// </summary>
        [TracingModule("Obrotro.Fma.Sdk.ActiveDirectory", "F09F0DED-ED38-4A96-818D-B9E04982D848")]
        private class ActiveDirectoryCdfModule : TraceModule
        {
        }
    }
}
