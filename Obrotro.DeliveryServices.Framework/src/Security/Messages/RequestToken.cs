using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obrotro.DeliveryServices.Security.Messages
{
    /// <summary>
    /// What a client posts to an authentication service (content type application/vnd.obrotro.requesttoken+xml):
    /// the service (realm) the token is for and the lifetime asked for (xs:duration).
    /// <code>
    /// &lt;requesttoken xmlns="http://obrotro.com/delivery-services/1-0/auth"&gt;
    ///   &lt;for-service&gt;realm&lt;/for-service&gt;&lt;reqlifetime&gt;PT8H&lt;/reqlifetime&gt;
    /// &lt;/requesttoken&gt;
    /// </code>
    /// </summary>
    [XmlRoot("requesttoken", Namespace = Namespace)]
    public class RequestToken
    {
        public const string Namespace = "http://obrotro.com/delivery-services/1-0/auth";

        [XmlElement("for-service")]
        public string ForService { get; set; }

        [XmlElement("reqlifetime")]
        public string RequestedLifetimeText
        {
            get { return RequestedLifetime > TimeSpan.Zero ? XmlConvert.ToString(RequestedLifetime) : null; }
            set { RequestedLifetime = string.IsNullOrEmpty(value) ? TimeSpan.Zero : XmlConvert.ToTimeSpan(value); }
        }

        /// <summary>Zero when the client asked for no particular lifetime.</summary>
        [XmlIgnore]
        public TimeSpan RequestedLifetime { get; set; }
    }
}
