using System;

namespace Obrotro.DeliveryServices.Logging.Attributes
{
    /// <summary>
    /// Marks a class that holds the event ids and category of one part's event-log entries.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class LoggingConstantsClassAttribute : Attribute
    {
    }
}
