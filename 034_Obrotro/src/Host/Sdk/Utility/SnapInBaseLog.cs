/*
 * Sends snap-in trace messages to one log source that is created on first use, and gives each
 * public method its own category and severity. Creation runs once under a lock. If the constructor
 * throws, the exception leaves that first trace call. After that the source stays null, and every
 * trace method checks for null, so later calls do nothing.
 */
namespace Obrotro.Host.Sdk.Utility
{
    using System;
    using System.ComponentModel;
    using Obrotro.Diagnostics;
    using Obrotro.Diagnostics.Trace;
    using Obrotro.Fma.Sdk.Utilities;

    public static class SnapInBaseLog
    {
        private static LogSourceModule source;
        private static bool initialized;
        /// <summary>
        /// Serialises the first load, so two threads tracing at the same moment cannot both
        /// construct the source.
        /// </summary>
        private static readonly object lockObject = new Object();

        /// <summary>
        /// Starts a load only while the source is null. After a failed load, the initialized flag
        /// stops any retry, so this keeps returning null.
        /// </summary>
        private static LogSourceModule Source
        {
            get
            {
                if (source == null)
                {
                    LoadSourceModule();
                }
                return source;
            }
        }

        public static void TraceEntryExit(string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                // Entry and exit tracing uses the Flow category at Verbose severity. TraceMsg uses
                // Misc and TraceErr uses Error.
                Source.LogCdfTrace(Category.Flow, SeverityLevel.Verbose, traceMessage, args);
            }
        }

        public static void TraceMsg(string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Category.Misc, SeverityLevel.Info, traceMessage, args);
            }
        }

        public static void TraceMsg(SeverityLevel logLevel, string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Category.Misc, logLevel, traceMessage, args);
            }
        }

        public static void TraceErr(string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Category.Error, SeverityLevel.Info, traceMessage, args);
            }
        }

        /// <summary>
        /// Must run under lockObject. The initialized check inside the lock means a caller that
        /// waited for the lock does not build a second source.
        /// </summary>
        private static void LoadSourceModule()
        {
            lock (lockObject)
            {
                if (!initialized)
                {
                    try
                    {
                        source = new LogSourceModule("HostSnapIn", typeof(SnapInCdfModule));
                    }
                    finally
                    {      
                        // Set in finally, so a constructor that throws is never tried again. The
                        // exception still reaches the caller.
                        initialized = true;
                    }
                }
            }
        }

        /// <summary>
        /// CDF module registration for the snap-in.
        /// </summary>
        [TracingModule("HostSnapIn", "296DD7AB-D172-DE95-DE55-5D39C6DBDC92")]
        [RunInstaller(true)]
        private class SnapInCdfModule : TraceModule
        {

        }
    }
}
