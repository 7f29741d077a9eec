/*
 * Builds a DiscoveryConfiguration from the discovery config section, leaving Discovery null when
 * that section is absent. The optional service record XML becomes the service list. When a cloud
 * customer is registered, the store endpoint and each service address are moved onto that
 * customer's storefront domain, and the auth endpoint comes from the customer instead of config.
 */
using System;
using Obrotro.DeliveryServices.ServiceRecords.Configuration;
using Obrotro.DeliveryServices.ServiceRecords.Configuration.DTO.Discovery;
using Obrotro.DeliveryServices.Configuration.Helpers;
using System.Collections.Generic;

namespace Obrotro.DeliveryServices.StoreServiceRecord.Web
{
    /// <summary>
    /// This class is responsible for reading the .config file and construct a DiscoveryConfiguration that the rest of the code can use.
    /// </summary>
    public class DiscoveryConfigurationParser
    {
        private const string DefaultDiscoverySectionPath = "obrotro.deliveryservices/discovery";

        public string DiscoverySectionPath { get; set; }

        /// <summary>
        /// Factory method
        /// </summary>
        /// <returns>DiscoveryConfiguration instance</returns>
        public DiscoveryConfiguration Create()
        {
            DiscoveryConfiguration discoveryConfiguration = new DiscoveryConfiguration();
            // A null DiscoverySectionPath falls back to the default section path, so the parser
            // works without being configured.
            DiscoverySection discoverySection = GetConfigurationSection<DiscoverySection>(this.DiscoverySectionPath ?? DefaultDiscoverySectionPath);
            if (discoverySection != null)
            {
                List<serviceListType> services = new List<serviceListType>();
                string serviceRecordConfig = discoverySection.ServiceRecord;
                // An empty or missing service record leaves the list empty, so the document is
                // built with zero services.
                if (!string.IsNullOrEmpty(serviceRecordConfig))
                {
                    services.Add(CoreUtilities.XmlParser<serviceListType>.Parse(serviceRecordConfig));
                }

                StoreFrontConfiguration.Interfaces.ICloudCustomer customer = ServiceLocator.ServiceLocation.GetInstanceOrDefault<StoreFrontConfiguration.Interfaces.ICloudCustomer>();

                string endpoint = discoverySection.StoreEndpoint;
                if (customer != null)
                {
                    // Rebuilding keeps only the scheme and absolute path and swaps in the
                    // customer's domain, so port, query and fragment are dropped. A null or
                    // relative StoreEndpoint makes the Uri constructor throw, which can only
                    // happen when a customer is present.
                    Uri uri = new Uri(discoverySection.StoreEndpoint);
                    endpoint = uri.Scheme + Uri.SchemeDelimiter + customer.StoreFrontDomain + uri.AbsolutePath;
                    foreach (serviceListType service in services)
                    {
                        uri = new Uri(service.Address.Value);
                        service.Address.Value = uri.Scheme + Uri.SchemeDelimiter + customer.StoreFrontDomain + uri.AbsolutePath;
                        // SRID is recomputed from the lowercased rewritten address, so the
                        // identifier follows the new host rather than the configured one.
                        service.SRID = DeliveryServices.CoreUtilities.CRC32Calculator.GetCRC32Hash(service.Address.Value.ToLower());
                    }
                }

                string authEndpoint = customer != null ? customer.GetAuthServiceEndpoint("/endpoints/v1") : discoverySection.AuthEndpoint;
                Discovery discovery = new Discovery
                {
                    Endpoint = endpoint,
                    AuthEndpoint = authEndpoint,
                    Services = new servicesType { Service = services.ToArray() }
                };
                discoveryConfiguration.Discovery = discovery;
            }

            return discoveryConfiguration;
        }

        private static T GetConfigurationSection<T>(string sectionName) where T : class
        {
            var section = ConfigurationUtil.GetSection(sectionName);
            // The as cast turns a missing section, or one of another type, into null, which Create
            // treats as no discovery configured.
            var typedSection = section as T;
            return typedSection;
        }
    }
}
