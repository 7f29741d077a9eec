/*
 * Holds one trace event's time, source, optional context and message, keeping the message as a
 * format string plus arguments and building the final text only when Message is read.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Obrotro.Diagnostics.Tracing
{
    public class SplunkTrace : ISplunkTrace
    {
        private readonly object[] m_args;

        private string m_format;

        /// <summary>
        /// Constructors without a time stamp the event with DateTime.UtcNow at the moment of
        /// construction, then delegate to the matching time-taking constructor.
        /// </summary>
        public SplunkTrace(string source, string message) : this(DateTime.UtcNow, source, message)
        {
        }

        public SplunkTrace(string source, string format, params object[] args) : this(DateTime.UtcNow, source, format, args)
        {
        }

        public SplunkTrace(string source, TC traceContext, string message) : this(DateTime.UtcNow, source, traceContext, message)
        {
        }

        public SplunkTrace(string source, TC traceContext, string format, params object[] args) : this(DateTime.UtcNow, source, traceContext, format, args)
        {
        }

        public SplunkTrace(DateTime time, string source, string message)
        {
            Time = time;
            Source = source;
            m_format = message;
        }

        public SplunkTrace(DateTime time, string source, string format, params object[] args)
        {
            Time = time;
            Source = source;
            m_format = format;
            m_args = args;
        }

        public SplunkTrace(DateTime time, string source, TC traceContext, string message)
        {
            TraceContext = traceContext;
            Time = time;
            Source = source;
            m_format = message;
        }

        public SplunkTrace(DateTime time, string source, TC traceContext, string format, params object[] args)
        {
            TraceContext = traceContext;
            Time = time;
            Source = source;
            m_format = format;
            m_args = args;
        }

        public DateTime Time { get; set; }

        public string Source { get; set; }

        public string SourceType { get; set; }

        public TC TraceContext { get; set; }

        public string Message
        {
            // Four cases: no format and no arguments give null; arguments alone are concatenated;
            // a format without arguments is returned unchanged; both together go through
            // string.Format in the invariant culture, so "{0}-{1}" with 1 and 2 gives "1-2". The
            // text is rebuilt on every read.
            get => m_format == null
                ? m_args == null
                    ? null
                    : string.Concat(m_args)
                : m_args == null
                    ? m_format
                    : string.Format(CultureInfo.InvariantCulture, m_format, m_args);
            // Setting replaces only the format; any arguments from construction stay and are
            // applied to the new value on the next read.
            set => m_format = value;
        }

        public string Version { get; set; }
    }
}
