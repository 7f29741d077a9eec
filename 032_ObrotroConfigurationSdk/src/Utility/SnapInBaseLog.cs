/*
 * Lazily creates one logging source named "ConfigurationSnapIn" on the first trace call. Each
 * public method then forwards its message and args to that source with a fixed trace category. If
 * the source was never created, calls do nothing.
 */
using System.ComponentModel;

namespace Obrotro.Configuration.Sdk.Utility
{
    /// <summary>
    /// Provides a simple way to access the CDF logging for "ConfigurationSnapIn".
    /// </summary>
    public static class SnapInBaseLog
    {
        /// <summary>
        /// Serializes the load operation for the module.
        /// </summary>
        private static readonly object lockObject = new object();

        private static Obrotro.Fma.Sdk.Utilities.LogSourceModule source = null;
        /// <summary>
        /// Set in a finally block, so a failed construction is attempted only once. The exception
        /// reaches that first caller, and after that source stays null.
        /// </summary>
        private static bool initialized = false;

        private static Obrotro.Fma.Sdk.Utilities.LogSourceModule Source
        {
            get
            {
                // The check runs outside the lock, so the lock is taken only while source is still
                // null, including on every call after a failed load.
                if (source == null)
                {
                    LoadSourceModule();
                }

                return source;
            }
        }

        /// <summary>
        /// Logs under the Execution category at Verbose severity.
        /// </summary>
        public static void TraceEntryExit(string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Diagnostics.Trace.Category.Execution, Diagnostics.Trace.SeverityLevel.Verbose, traceMessage, args);
            }
        }

        /// <summary>
        /// Logs under the Debug category at Info severity.
        /// </summary>
        public static void TraceMsg(string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Diagnostics.Trace.Category.Debug, Diagnostics.Trace.SeverityLevel.Info, traceMessage, args);
            }
        }

        /// <summary>
        /// Same category as the two-argument overload, but the caller picks the severity.
        /// </summary>
        public static void TraceMsg(Diagnostics.Trace.SeverityLevel logLevel, string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Diagnostics.Trace.Category.Debug, logLevel, traceMessage, args);
            }
        }

        /// <summary>
        /// Logs under the Error category, yet at Info severity rather than a higher level.
        /// </summary>
        public static void TraceErr(string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Diagnostics.Trace.Category.Error, Diagnostics.Trace.SeverityLevel.Info, traceMessage, args);
            }
        }

        private static void LoadSourceModule()
        {
            lock (lockObject)
            {
                if (!initialized)
                {
                    try
                    {
                        source = new Obrotro.Fma.Sdk.Utilities.LogSourceModule("ConfigurationSnapIn", typeof(SnapInCdfModule));
                    }
                    finally
                    {
                        initialized = true;
                    }
                }
            }
        }

        /// <summary>
        /// These attributes mark the nested type for installer tools and register it as the trace
        /// module that LoadSourceModule passes to the source.
        /// </summary>
        [RunInstaller(true)]
        [Diagnostics.TracingModuleAttribute("ConfigurationSnapIn", "D093F3DE-9F86-BBE9-AC62-9BCEE0702536")]
        private class SnapInCdfModule : Diagnostics.TraceModule
        {
        }
    }
}
