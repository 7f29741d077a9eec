using System;
using Obrotro.DeliveryServices.Logging.Common;

namespace Obrotro.DeliveryServices.Logging.Interfaces
{
    /// <summary>
    /// The event log as a component of the container.
    /// </summary>
    public interface ILogger
    {
        void LogMessage(short eventId, short category, MessageType messageType, Exception exception, string message);
    }
}
