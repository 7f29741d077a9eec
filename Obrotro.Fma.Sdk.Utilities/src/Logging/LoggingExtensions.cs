using System.Diagnostics;
using Obrotro.Diagnostics.Trace;

namespace Obrotro.Fma.Sdk.Utilities.Logging
{
    /// <summary>
    /// Writes an informational message to a log.
    /// </summary>
    public static class LoggingMsgExtensions
    {
        public static void TraceMsg(this IFmaLog log, string message, params object[] args)
        {
            log?.LogCdfTrace(Category.Msg, SeverityLevel.Info, message, args);
        }
    }

    /// <summary>
    /// Writes an error message to a log.
    /// </summary>
    public static class LoggingErrExtensions
    {
        public static void TraceErr(this IFmaLog log, string message, params object[] args)
        {
            log?.LogCdfTrace(Category.Error, SeverityLevel.Warning, message, args);
        }
    }

    /// <summary>
    /// Makes a log that tags each line with the current distributed trace (the ambient <see cref="Activity"/>).
    /// </summary>
    public static class TraceContextExtensions
    {
        public static IFmaLog WithTraceContext(this IFmaLog log)
        {
            return new TraceContextLog(log);
        }

        private sealed class TraceContextLog : IFmaLog
        {
            private readonly IFmaLog inner;

            public TraceContextLog(IFmaLog inner)
            {
                this.inner = inner;
            }

            public void LogCdfTrace(Category category, SeverityLevel level, string message, params object[] args)
            {
                var activity = Activity.Current;
                if (activity != null)
                {
                    message = "[" + activity.TraceId + "] " + message;
                }

                this.inner.LogCdfTrace(category, level, message, args);
            }
        }
    }
}

namespace Obrotro.Fma.Sdk.Utilities
{
    using Obrotro.Fma.Sdk.Utilities.Logging;

    /// <summary>
    /// The process-wide log, set once by the component that owns it.
    /// </summary>
    public static class Log
    {
        public static IFmaLog Current { get; private set; }

        public static void Init(IFmaLog log)
        {
            Current = log;
        }
    }
}
