using System;
using Obrotro.DeliveryServices.Logging.Common;
using Obrotro.DeliveryServices.Logging.Interfaces;

namespace Obrotro.DeliveryServices.Logging
{
    /// <summary>
    /// Creates the logger component; its destinations are the listeners the configuration file gives the event-log
    /// TraceSource.
    /// </summary>
    public class LoggerConfigurationParser
    {
        public ILogger CreateLogger()
        {
            return new EventLogger();
        }

        private sealed class EventLogger : ILogger
        {
            public void LogMessage(short eventId, short category, MessageType messageType, Exception exception, string message)
            {
                Logger.LogMessage(eventId, category, messageType, exception, message);
            }
        }
    }
}
