namespace Obrotro.DeliveryServices.Authentication.GallaVik
{
    using System.Diagnostics.Tracing;

    /// <summary>
    /// This class is used for providing event
    /// source capabilities to the Obrotro AG Basic
    /// service.
    /// </summary>
    [EventSource(Name = "Obrotro-StoreFront-AGBasicAuth-AOLog", Guid = "DBB3B3F7-4B2E-4924-A66C-56BB09EA3F50")]
    public class AOLogEventSource : EventSource
    {
        /// <summary>
        /// This private class is created for readability purpose only.
        /// The only purpose of this to make debugging BS Log easy
        /// </summary>
        private class SeverityLevel
        {
            /// <summary>
            /// Critical Event.
            /// </summary>
            public const EventLevel Critical = EventLevel.Critical;

            /// <summary>
            /// Important Event.
            /// </summary>
            public const EventLevel Important = EventLevel.Warning;

            /// <summary>
            /// Debug Event.
            /// </summary>
            public const EventLevel Debug = EventLevel.Verbose;
        }

        /// <summary>
        /// Event keywords.
        /// </summary>
        public class Keywords
        {
            /// <summary>
            /// Log an error event.
            /// </summary>
            public const EventKeywords Error = (EventKeywords)0x1;

            /// <summary>
            /// Log an information event.
            /// </summary>
            public const EventKeywords Information = (EventKeywords)0x2;

            /// <summary>
            /// Log a warning event.
            /// </summary>
            public const EventKeywords Warning = (EventKeywords)0x40;

            /// <summary>
            /// Log a Start/End event.
            /// </summary>
            public const EventKeywords StartEnd = (EventKeywords)0x100;
        }

        /// <summary>
        /// Reference to the logging source Tracer.
        /// </summary>
        public static readonly AOLogEventSource Tracer = new AOLogEventSource();          // Singleton tracer

        /// <summary>
        /// This function implements entry event generation.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        [Event(0x01, Message = "{0} Entry", Level = EventLevel.Verbose, Keywords = (EventKeywords)Keywords.StartEnd)]
        public void EntryTrace(string methodName)
        {
            // The id passed to WriteEvent must equal the Event attribute id (0x01), or EventSource
            // pairs the payload with the wrong manifest entry. Listeners see this only with
            // Verbose level and keyword 0x100 enabled.
            this.WriteEvent(1, methodName);
        }

        /// <summary>
        /// This function implements exit event generation.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        [Event(0x02, Message = "{0} Exit", Level = EventLevel.Verbose, Keywords = (EventKeywords)Keywords.StartEnd)]
        public void ExitTrace(string methodName)
        {
            // Id 2 must stay equal to the attribute id 0x02. Entry and exit share the StartEnd
            // keyword, so enabling 0x100 turns both on together.
            this.WriteEvent(2, methodName);
        }

        /// <summary>
        /// This function implements the error event generation.
        /// </summary>
        /// <param name="message">Error message.</param>
        [Event(0x03, Message = "Error: {0}", Level = EventLevel.Critical, Keywords = (EventKeywords)Keywords.Error)]
        public void TraceErrorMsg(string message)
        {
            // Id 3 must match 0x03. The single string argument fills {0} in the message template.
            // It is raised at Critical level under the Error keyword 0x1.
            this.WriteEvent(3, message);
        }
    }

}
