using System.Xml.Serialization;

namespace Obrotro.DeliveryServices.ServiceRecords.Configuration.DTO.Discovery
{
    /// <summary>
    /// The roaming discovery document: the store's endpoint, its authentication endpoint and its service records.
    /// </summary>
    [XmlRoot("discovery")]
    public class Discovery
    {
        [XmlElement("endpoint")]
        public string Endpoint { get; set; }

        [XmlElement("authEndpoint")]
        public string AuthEndpoint { get; set; }

        [XmlElement("services")]
        public servicesType Services { get; set; }
    }

    public class servicesType
    {
        [XmlElement("service")]
        public serviceListType[] Service { get; set; }
    }

    /// <summary>
    /// One service record: the service's address and its id (SRID).
    /// </summary>
    [XmlRoot("service")]
    public class serviceListType
    {
        [XmlElement("address")]
        public addressType Address { get; set; }

        [XmlElement("srid")]
        public string SRID { get; set; }
    }

    public class addressType
    {
        [XmlText]
        public string Value { get; set; }
    }
}
