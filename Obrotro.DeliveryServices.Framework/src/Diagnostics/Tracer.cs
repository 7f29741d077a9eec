using System;
using System.Diagnostics;
using System.Globalization;

namespace Obrotro.DeliveryServices.Diagnostics
{
    /// <summary>
    /// A named trace channel of the delivery services, written over a System.Diagnostics TraceSource of the same
    /// name. Its level and listeners come from the system.diagnostics section of the configuration file.
    /// </summary>
    public class Tracer
    {
        private readonly TraceSource source;

        public Tracer(string name)
        {
            this.source = new TraceSource(name, SourceLevels.Warning);
        }

        public bool TraceVerbose
        {
            get { return this.source.Switch.ShouldTrace(TraceEventType.Verbose); }
        }

        public bool TraceError
        {
            get { return this.source.Switch.ShouldTrace(TraceEventType.Error); }
        }

        /// <summary>
        /// Marks a message as one meant for support staff, as opposed to a developer's trace.
        /// </summary>
        public static string FormatSupportMessage(string message)
        {
            return "[Support] " + message;
        }

        public void WriteVerbose(string format, params object[] args)
        {
            this.Write(TraceEventType.Verbose, format, args);
        }

        public void WriteInformation(string format, params object[] args)
        {
            this.Write(TraceEventType.Information, format, args);
        }

        public void WriteWarning(string format, params object[] args)
        {
            this.Write(TraceEventType.Warning, format, args);
        }

        public void WriteError(string format, params object[] args)
        {
            this.Write(TraceEventType.Error, format, args);
        }

        private void Write(TraceEventType type, string format, object[] args)
        {
            if (!this.source.Switch.ShouldTrace(type))
            {
                return;
            }

            string message = args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            this.source.TraceEvent(type, 0, message);
            this.source.Flush();
        }
    }
}
