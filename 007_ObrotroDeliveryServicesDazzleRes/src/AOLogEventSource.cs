/*
 * Defines an ETW EventSource with one shared instance, Tracer, through which the data store
 * controller logs entry and exit, errors, failed creates and creates made through a gateway. The
 * id in each Event attribute must match the id passed to WriteEvent, and each Message fills {0},
 * {1} and {2} from the parameters in order.
 */
using System.Diagnostics.Tracing;

namespace Obrotro.DeliveryServices.DazzleResources.Web
{
    /// <summary>
    /// Always-on log of the data store controller; every event carries the request's context id.
    /// </summary>
    [EventSource(Name = "Obrotro-StoreFront-DazzleResources-AOLog", Guid = "6F0D9C52-2B7E-4F0A-9A41-8D3C5E1B7A64")]
    public class AOLogEventSource : EventSource
    {
        /// <summary>
        /// Kept as one static instance, because a second EventSource with the same name and Guid
        /// would conflict.
        /// </summary>
        public static readonly AOLogEventSource Tracer = new AOLogEventSource();

        /// <summary>
        /// EventSource finds keyword values through a nested class named Keywords. Each value is a
        /// separate bit, so listeners can enable entry and exit tracing (0x100) apart from errors
        /// and information.
        /// </summary>
        public class Keywords
        {
            public const EventKeywords Error = (EventKeywords)0x1;
            public const EventKeywords Information = (EventKeywords)0x2;
            public const EventKeywords StartEnd = (EventKeywords)0x100;
        }

        [Event(1, Message = "{0}: {1} Entry", Level = EventLevel.Verbose, Keywords = Keywords.StartEnd)]
        public void EntryTrace(string contextId, string methodName)
        {
            WriteEvent(1, contextId, methodName);
        }

        [Event(2, Message = "{0}: {1} Exit", Level = EventLevel.Verbose, Keywords = Keywords.StartEnd)]
        public void ExitTrace(string contextId, string methodName)
        {
            WriteEvent(2, contextId, methodName);
        }

        [Event(3, Message = "{0}: Error: {1}", Level = EventLevel.Critical, Keywords = Keywords.Error)]
        public void TraceErrorMsg(string contextId, string message)
        {
            WriteEvent(3, contextId, message);
        }

        [Event(4, Message = "{0}: Data store create failed, data length {1}, status {2}", Level = EventLevel.Error, Keywords = Keywords.Error)]
        public void CreateDataStoreFailure(string contextId, int dataLength, int status)
        {
            WriteEvent(4, contextId, dataLength, status);
        }

        /// <summary>
        /// The message reverses the parameter order: {2} is gatewayName and {1} is
        /// hostBaseUrlAuthority.
        /// </summary>
        [Event(5, Message = "{0}: Data store entry created via gateway {2} for {1}", Level = EventLevel.Informational, Keywords = Keywords.Information)]
        public void CreateDataStoreViaGateway(string contextId, string hostBaseUrlAuthority, string gatewayName)
        {
            WriteEvent(5, contextId, hostBaseUrlAuthority, gatewayName);
        }
    }
}
