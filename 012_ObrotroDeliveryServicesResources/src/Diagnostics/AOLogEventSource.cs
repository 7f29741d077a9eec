/*
 * Declares an EventSource that publishes method entry, exit and error events under a fixed
 * provider name and GUID. Listeners can filter the events by level and by keyword bits. The single
 * static Tracer instance is the one to use, since each EventSource instance registers its own
 * provider.
 */
using System.Diagnostics.Tracing;
namespace Obrotro.DeliveryServices.ResourcesCommon.Wing.Diagnostics
{
    [EventSource(Name = "Obrotro-StoreFront-ResourcesCoreWing-AOLog", Guid = "3C732E8C-B146-49AD-A4F8-56557BA141B2")]
    public class AOLogEventSource : EventSource
    {
        public static readonly AOLogEventSource Tracer = new AOLogEventSource();

        /// <summary>
        /// Maps local severity names onto EventLevel values: Important is emitted as Warning and
        /// Debug as Verbose.
        /// </summary>
        private class SeverityLevel
        {
            public const EventLevel Critical = EventLevel.Critical;
            public const EventLevel Important = EventLevel.Warning;
            public const EventLevel Debug = EventLevel.Verbose;
        }

        /// <summary>
        /// Keyword values are bit flags, so a listener can enable any combination of them, such as
        /// Error with StartEnd.
        /// </summary>
        public class Keywords
        {
            public const EventKeywords Error = (EventKeywords)0x1;
            public const EventKeywords Information = (EventKeywords)0x2;
            public const EventKeywords Warning = (EventKeywords)0x40;
            public const EventKeywords StartEnd = (EventKeywords)0x100;
        }

        /// <summary>
        /// Each event id in the attribute must match the id passed to WriteEvent, and the argument
        /// order must match the Message placeholders, or EventSource reports the event as
        /// malformed.
        /// </summary>
        [Event(eventId: 1,
            Message = "{0} Entry",
            Level = SeverityLevel.Debug,
            Keywords = Keywords.StartEnd)]
        public void EntryTrace(string methodName)
        {
            WriteEvent(eventId: 1,
                methodName);
        }

        [Event(eventId: 2,
            Message = "{0} Exit",
            Level = SeverityLevel.Debug,
            Keywords = Keywords.StartEnd)]
        public void ExitTrace(string methodName)
        {
            WriteEvent(eventId: 2,
                methodName);
        }

        /// <summary>
        /// Errors are logged at Critical level under the Error keyword, so they still appear when a
        /// listener enables only the highest severity.
        /// </summary>
        [Event(eventId: 3,
            Message = "Error: {0}",
            Level = SeverityLevel.Critical,
            Keywords = Keywords.Error)]
        public void TraceErrorMsg(string message)
        {
            WriteEvent(eventId: 3,
                message);
        }
    }
}
