using System;
using System.Diagnostics;
using System.Globalization;

namespace Obrotro.DeliveryServices.Logging.Common
{
    /// <summary>
    /// The delivery services' event log: each entry carries an event id, a category, a kind and a message. Entries are
    /// written to the TraceSource "Obrotro.DeliveryServices.EventLog", whose listeners the configuration file names.
    /// </summary>
    public static class Logger
    {
        public const string EventLogSourceName = "Obrotro.DeliveryServices.EventLog";

        private static readonly TraceSource Source = new TraceSource(EventLogSourceName, SourceLevels.Information);

        public static void LogMessage(short eventId, short category, MessageType messageType, Exception exception, string message)
        {
            TraceEventType eventType;
            switch (messageType)
            {
                case MessageType.Failure:
                    eventType = TraceEventType.Error;
                    break;
                case MessageType.Warning:
                    eventType = TraceEventType.Warning;
                    break;
                case MessageType.Trace:
                    eventType = TraceEventType.Verbose;
                    break;
                default:
                    eventType = TraceEventType.Information;
                    break;
            }

            string text = string.Format(CultureInfo.InvariantCulture, "Category {0}: {1}", category, message);
            if (exception != null)
            {
                text += Environment.NewLine + exception;
            }

            Source.TraceEvent(eventType, eventId, text);
            Source.Flush();
        }
    }
}
