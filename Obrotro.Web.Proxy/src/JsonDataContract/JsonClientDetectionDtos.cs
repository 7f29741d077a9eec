/*
 * Shapes the JSON of the client detection calls: a detection ticket first, then the detected
 * status. No DataMember gives a Name, so each property's own lowercase name becomes its JSON key,
 * and renaming a property changes what the browser receives.
 */
using System.Runtime.Serialization;

namespace Obrotro.Web.JsonDataContract
{
    /// <summary>ClientAssistant/GetDetectionTicket's answer.</summary>
    [DataContract]
    public class JsonClientDetectionTicketDto
    {
        [DataMember]
        public string status { get; set; }

        [DataMember]
        public string clientDetectionTicket { get; set; }

        [DataMember]
        public string clientDetectionStaTicket { get; set; }

        [DataMember]
        public string serverProtocolVersion { get; set; }

        [DataMember]
        public string postbackUrl { get; set; }
    }

    /// <summary>ClientAssistant/GetDetectionStatus's answer.</summary>
    [DataContract]
    public class JsonClientDetectionStatusDto
    {
        [DataMember]
        public string status { get; set; }

        [DataMember]
        public string hdxVersion { get; set; }

        /// <summary>
        /// A string rather than a bool, so it is written as a JSON string.
        /// </summary>
        [DataMember]
        public string hdxIsPassThrough { get; set; }

        [DataMember]
        public string hdxIsPassThroughVariable { get; set; }
    }
}
