/*
 * Fills the shared server settings' endpoint table from the store's discovery document. It fetches
 * the document from the configured URL and takes its endpoint and authEndpoint addresses. It then
 * reads both endpoints documents and hands the combined URLs, plus the first service element, to
 * SetEndpoints. The settings instance lives for the application's life, so one run serves every
 * later URL lookup. A missing address is logged and thrown before SetEndpoints, which leaves any
 * earlier endpoints in place.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServicesClients.Endpoints;
using Obrotro.DeliveryServicesClients.Utilities;
using Obrotro.Web.DeliveryServicesProxy.Config.Server;
using Obrotro.Web.DeliveryServicesProxy.Logging;
using Obrotro.Web.DeliveryServicesProxy.Logging.Properties;

namespace Obrotro.Web.DeliveryServicesProxy
{
    /// <summary>
    /// Finds the store's services: reads the store's discovery document (at the configured discovery service URL),
    /// then the store's and the authentication service's endpoints documents that it names, and gives their URLs and
    /// the store's service record to the server settings.
    /// </summary>
    public static class Discovery
    {
        public const string DiscoveryContentType = "application/vnd.obrotro.discovery+xml";

        internal static readonly WebReceiverLogger Logger = new WebReceiverLogger(new TraceSource("Obrotro.Web.DeliveryServicesProxy"));

        public static void RunDiscovery()
        {
            ServerSettings settings = ConfigLoader.Configuration.GetServerSettings();
            if (string.IsNullOrEmpty(settings.DiscoveryServiceUrl))
            {
                Logger.LogMissingDiscoveryServiceUrl();
                throw new ConfigurationErrorsException(Resources.MissingDiscoveryServiceUrlMessage);
            }

            var discoveryUrl = new Uri(settings.DiscoveryServiceUrl);
            // The document is fetched with no body and no token; its relative addresses are
            // resolved against discoveryUrl below.
            XElement discovery = XElement.Parse(XmlServiceRequest.Send("GET", discoveryUrl.ToString(), DiscoveryContentType, null, null, null));
            string storeEndpoints = (string)discovery.Element("endpoint");
            if (string.IsNullOrEmpty(storeEndpoints))
            {
                Logger.LogMissingEndpointsServiceUrl();
                throw new InvalidDataException(Resources.MissingEndpointsServiceUrlMessage);
            }

            string authEndpoints = (string)discovery.Element("authEndpoint");
            if (string.IsNullOrEmpty(authEndpoints))
            {
                Logger.LogMissingAuthEndpointsServiceUrl();
                throw new InvalidDataException(Resources.MissingAuthEndpointsServiceUrlMessage);
            }

            var endpoints = new Dictionary<string, string>();
            ReadEndpoints(new Uri(discoveryUrl, storeEndpoints), endpoints);
            ReadEndpoints(new Uri(discoveryUrl, authEndpoints), endpoints);
            XElement services = discovery.Element("services");
            XElement serviceRecord = services == null ? null : services.Element("service");
            settings.SetEndpoints(endpoints, serviceRecord == null ? null : serviceRecord.ToString());
        }

        private static void ReadEndpoints(Uri documentUrl, IDictionary<string, string> endpoints)
        {
            var document = XmlParser<EndpointsDocument>.Parse(XmlServiceRequest.Send("GET", documentUrl.ToString(), EndpointsDocument.ContentType, null, null, null));
            foreach (Endpoint endpoint in document.Endpoints)
            {
                // Each URL is resolved against its own endpoints document's URL, and a repeated id
                // keeps the last one read.
                endpoints[endpoint.Id] = new Uri(documentUrl, endpoint.Url).ToString();
            }
        }
    }
}
