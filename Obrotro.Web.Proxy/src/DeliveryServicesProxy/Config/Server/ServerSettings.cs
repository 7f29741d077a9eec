using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Obrotro.Web.DeliveryServicesProxy.Config.Server
{
    /// <summary>
    /// How the site reaches the store: the &lt;serverSettings&gt; element of its configuration
    /// (&lt;discoveryService url="…" /&gt;, the store's discovery document), and the service URLs that discovery reads
    /// from the endpoints documents, by endpoint id.
    /// </summary>
    public class ServerSettings
    {
        private IDictionary<string, string> endpoints = new Dictionary<string, string>();

        public ServerSettings(XElement element)
        {
            XElement discovery = element.Element("discoveryService");
            this.DiscoveryServiceUrl = discovery == null ? null : (string)discovery.Attribute("url");
            this.DataStoreService = new DataStoreServiceSettings(this);
        }

        public string DiscoveryServiceUrl { get; private set; }

        /// <summary>Whether discovery has read the service URLs.</summary>
        public bool EndpointsInitialized { get; private set; }

        /// <summary>The store's service record from the discovery document (its XML), or null when it has none.</summary>
        public string ServiceRecord { get; private set; }

        public DataStoreServiceSettings DataStoreService { get; private set; }

        /// <summary>The URL of the endpoint with the id, or null before discovery or when no document names it.</summary>
        public string GetEndpointUrl(string id)
        {
            string url;
            return this.endpoints.TryGetValue(id, out url) ? url : null;
        }

        /// <summary>Takes the service URLs and the service record that discovery read.</summary>
        internal void SetEndpoints(IDictionary<string, string> discovered, string serviceRecord)
        {
            this.endpoints = new Dictionary<string, string>(discovered, StringComparer.OrdinalIgnoreCase);
            this.ServiceRecord = serviceRecord;
            this.EndpointsInitialized = true;
        }
    }

    /// <summary>The data store service's URLs (endpoints DataStoreCreate and DataStoreRetrieve).</summary>
    public class DataStoreServiceSettings
    {
        private readonly ServerSettings settings;

        public DataStoreServiceSettings(ServerSettings settings)
        {
            this.settings = settings;
        }

        public string DataStoreCreateUrl
        {
            get { return this.settings.GetEndpointUrl("DataStoreCreate"); }
        }

        public string DataStoreRetrieveUrl
        {
            get { return this.settings.GetEndpointUrl("DataStoreRetrieve"); }
        }
    }
}
