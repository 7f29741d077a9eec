using System.Linq;
using System.Xml.Linq;
using Obrotro.DeliveryServices.Configuration.Helpers;

namespace Obrotro.DeliveryServices.ServiceRecords.Configuration
{
    /// <summary>
    /// The section obrotro.deliveryservices/discovery:
    /// &lt;discovery storeEndpoint="..." authEndpoint="..."&gt;&lt;service&gt;...&lt;/service&gt;&lt;/discovery&gt;,
    /// where the optional service element is the store's service record.
    /// </summary>
    public class DiscoverySection : XmlConfigurationSection
    {
        public string StoreEndpoint
        {
            get { return this.GetAttribute("storeEndpoint"); }
        }

        public string AuthEndpoint
        {
            get { return this.GetAttribute("authEndpoint"); }
        }

        /// <summary>The XML text of the service record, or null when there is none.</summary>
        public string ServiceRecord
        {
            get
            {
                XElement service = this.Element == null ? null : this.Element.Elements("service").FirstOrDefault();
                return service == null ? null : service.ToString();
            }
        }
    }
}
