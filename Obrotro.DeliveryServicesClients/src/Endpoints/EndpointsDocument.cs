using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obrotro.DeliveryServicesClients.Endpoints
{
    /// <summary>
    /// An endpoints document (application/vnd.obrotro.endpoints+xml): the services of the store, or of its
    /// authentication service, each by its id and URL. The discovery document names one of each; a relative URL is
    /// relative to the document's own URL.
    /// </summary>
    [XmlRoot("endpoints")]
    public class EndpointsDocument
    {
        public const string ContentType = "application/vnd.obrotro.endpoints+xml";

        [XmlElement("endpoint")]
        public List<Endpoint> Endpoints { get; set; } = new List<Endpoint>();
    }

    public class Endpoint
    {
        [XmlElement("id")]
        public string Id { get; set; }

        [XmlElement("url")]
        public string Url { get; set; }
    }
}
