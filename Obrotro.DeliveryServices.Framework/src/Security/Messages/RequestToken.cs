using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Obrotro.DeliveryServices.Security.Messages
{
    /// <summary>
    /// What a client posts to an authentication service (content type application/vnd.obrotro.requesttoken+xml):
    /// the service (realm) the token is for, that service's address and the lifetime asked for (xs:duration).
    /// <code>
    /// &lt;requesttoken xmlns="http://obrotro.com/delivery-services/1-0/auth"&gt;
    ///   &lt;for-service&gt;realm&lt;/for-service&gt;&lt;for-service-url&gt;url&lt;/for-service-url&gt;&lt;reqlifetime&gt;PT8H&lt;/reqlifetime&gt;
    /// &lt;/requesttoken&gt;
    /// </code>
    /// </summary>
    [XmlRoot("requesttoken", Namespace = Namespace)]
    public class RequestToken
    {
        public const string Namespace = "http://obrotro.com/delivery-services/1-0/auth";

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(RequestToken));

        [XmlElement("for-service")]
        public string ForService { get; set; }

        [XmlElement("for-service-url")]
        public string ForServiceUrl { get; set; }

        [XmlElement("reqlifetime")]
        public string RequestedLifetimeText
        {
            get { return RequestedLifetime > TimeSpan.Zero ? XmlConvert.ToString(RequestedLifetime) : null; }
            set { RequestedLifetime = string.IsNullOrEmpty(value) ? TimeSpan.Zero : XmlConvert.ToTimeSpan(value); }
        }

        /// <summary>Zero when the client asked for no particular lifetime.</summary>
        [XmlIgnore]
        public TimeSpan RequestedLifetime { get; set; }

        /// <summary>Reads a request token document; throws InvalidOperationException when it is not one.</summary>
        public static RequestToken Read(Stream stream)
        {
            using (var reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                return (RequestToken)Serializer.Deserialize(reader);
            }
        }
    }
}
