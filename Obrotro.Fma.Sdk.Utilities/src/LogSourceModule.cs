using System;
using System.Diagnostics;
using System.Globalization;
using Obrotro.Diagnostics;
using Obrotro.Diagnostics.Trace;

namespace Obrotro.Fma.Sdk.Utilities
{
    /// <summary>
    /// A component's log source: writes its trace lines to the <see cref="TraceSource"/> named after it.
    /// </summary>
    public partial class LogSourceModule
    {
        private readonly TraceSource traceSource;

        /// <summary>
        /// Creates the log source of a component whose tracing module is <paramref name="moduleType"/>.
        /// </summary>
        public LogSourceModule(string componentName, Type moduleType)
            : this(componentName, TraceModule.GetModuleAttribute(moduleType).Guid)
        {
        }

        private LogSourceModule(string componentName, Guid moduleId)
        {
            this.ComponentName = componentName;
            this.ModuleId = moduleId;
            this.traceSource = new TraceSource(componentName, SourceLevels.Warning);
        }

        public string ComponentName { get; private set; }

        public Guid ModuleId { get; private set; }

        /// <summary>
        /// Writes one trace line; the arguments are formatted into the message.
        /// </summary>
        public void LogCdfTrace(Category category, SeverityLevel level, string message, params object[] args)
        {
            var eventType = ToEventType(level);
            if (!this.traceSource.Switch.ShouldTrace(eventType))
            {
                return;
            }

            var text = args == null || args.Length == 0 ? message : string.Format(CultureInfo.InvariantCulture, message, args);
            this.traceSource.TraceEvent(eventType, (int)category, "[{0}] {1}", category, text);
        }

        private static TraceEventType ToEventType(SeverityLevel level)
        {
            switch (level)
            {
                case SeverityLevel.Warning:
                    return TraceEventType.Warning;
                case SeverityLevel.Info:
                    return TraceEventType.Information;
                default:
                    return TraceEventType.Verbose;
            }
        }
    }
}
