namespace Obrotro.DeliveryServices.Logging.Common
{
    /// <summary>
    /// The kind of an event-log entry. The parts name the same kinds in two spellings (Error/Information and
    /// ERROR/INFORMATIONAL); each alias has the value of the kind it names.
    /// </summary>
    public enum MessageType
    {
        Success,
        Failure,
        Warning,
        Message,
        Trace,
        Error = Failure,
        Information = Message,
        ERROR = Failure,
        WARNING = Warning,
        INFORMATIONAL = Message
    }
}
