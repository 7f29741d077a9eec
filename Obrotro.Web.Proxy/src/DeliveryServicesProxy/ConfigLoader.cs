using System.Configuration;
using System.Xml.Linq;
using Obrotro.DeliveryServices.Configuration.Helpers;
using Obrotro.Web.DeliveryServicesProxy.Config;
using Obrotro.Web.DeliveryServicesProxy.Config.Server;

namespace Obrotro.Web.DeliveryServicesProxy
{
    /// <summary>
    /// The web site's configuration: the section obrotro.web/deliveryServicesProxy of its Web.config, with the server
    /// settings (kept for the application's life, so that discovery can fill in the service URLs) and the client
    /// settings.
    /// </summary>
    public static class ConfigLoader
    {
        public static class Configuration
        {
            private static readonly object Lock = new object();
            private static ServerSettings serverSettings;

            /// <summary>The site's configuration section, or null when its Web.config has none.</summary>
            public static DeliveryServicesProxySection GetConfiguration()
            {
                return ConfigurationUtil.GetSection(DeliveryServicesProxySection.SectionPath) as DeliveryServicesProxySection;
            }

            public static ServerSettings GetServerSettings()
            {
                lock (Lock)
                {
                    return serverSettings ?? (serverSettings = new ServerSettings(GetElement("serverSettings")));
                }
            }

            public static ClientSettings GetClientSettings()
            {
                return new ClientSettings(GetElement("clientSettings"));
            }

            private static XElement GetElement(string name)
            {
                DeliveryServicesProxySection section = GetConfiguration();
                XElement element = section == null || section.Element == null ? null : section.Element.Element(name);
                if (element == null)
                {
                    throw new ConfigurationErrorsException("The section " + DeliveryServicesProxySection.SectionPath + " of the site's web.config has no " + name + " element.");
                }

                return element;
            }
        }
    }
}
