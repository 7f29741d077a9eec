using Obrotro.Diagnostics;
using Obrotro.Diagnostics.Trace;
using Obrotro.Fma.Sdk.Utilities;
using System;
using System.ComponentModel;

namespace Obrotro.ConfigurationLogging.Sdk.Utility
{
    /// <summary>
    /// CDFTrace enabler for SnapIns
    /// </summary>
    public static class SnapInBaseLog
    {
        /// <summary>
        /// The object being used to lock logSource in a threadsafe manner. 
        /// </summary>
        private static readonly object lockObject = new object();
        private static LogSourceModule source;
        private static bool initialized;

        /// <summary>
        /// Gets the logSource object and lazy loads it if it's null.
        /// </summary>
        private static LogSourceModule Source
        {
            get
            {
                // Once loading is done the source is not rebuilt, even when it stayed null after a
                // failed load.
                if (source == null)
                {
                    LoadSourceModule();
                }

                return source;
            }
        }

        /// <summary>
        /// Logs the CDFTrace Entry and Exit.  This is normally Hi-Value, but not assuming that here.
        /// </summary>
        /// <param name="traceMessage">The message to log</param>
        /// <param name="args">The arguments to the message string.</param>
        public static void TraceEntryExit(string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                // Entry and exit traces are written at Warning severity, not Info.
                Source.LogCdfTrace(Category.Function, SeverityLevel.Warning, traceMessage, args);
            }
        }

        /// <summary>
        /// Logs a CDFTrace Message.
        /// </summary>
        /// <param name="traceMessage">The message to log</param>
        /// <param name="args">The arguments to the message string.</param>
        public static void TraceMsg(string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Category.Misc, SeverityLevel.Info, traceMessage, args);
            }
        }

        /// <summary>
        /// Logs a CDFTrace Message.
        /// </summary>
        /// <param name="logLevel">The severity level at which to log the trace message</param>
        /// <param name="traceMessage">The message to log</param>
        /// <param name="args">The arguments to the message string.</param>
        public static void TraceMsg(SeverityLevel logLevel, string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Category.Misc, logLevel, traceMessage, args);
            }
        }

        /// <summary>
        /// Logs a CDFTrace Error Message.  This is normally Hi-Value, but not assuming that here.
        /// </summary>
        /// <param name="traceMessage">The message to log</param>
        /// <param name="args">The arguments to the message string.</param>
        public static void TraceErr(string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                // Error traces are written at Info severity under the error-handling category.
                Source.LogCdfTrace(Category.ErrorHandling, SeverityLevel.Info, traceMessage, args);
            }
        }

        /// <summary>
        /// Lazy loads the current logSource
        /// </summary>
        private static void LoadSourceModule()
        {
            lock (lockObject)
            {
                // check the initialize flag to make sure
                // that logSource was not set by another thread 
                if (!initialized)
                {
                    try
                    {
                        // If the constructor throws, the exception propagates to the caller and
                        // source stays null.
                        source = new LogSourceModule("ConfigurationLoggingSnapIn", typeof(SnapInCdfModule));
                    }
                    finally
                    {
                        // Set in finally so a failed load is not tried again; all later traces are
                        // then skipped.
                        initialized = true; 
                    }
                }
            }
        }

        /// <summary>
        /// Required for delayed loading of a new LogSourceModule
        /// </summary>
        [RunInstaller(true)]
        [TracingModule("ConfigurationLoggingSnapIn", "90090959-A014-6223-31C5-45FEED027E8F")]
        private class SnapInCdfModule : TraceModule { }
    }
}
