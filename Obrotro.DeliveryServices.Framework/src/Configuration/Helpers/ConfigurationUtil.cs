using System.Configuration;
using System.Web.Configuration;

namespace Obrotro.DeliveryServices.Configuration.Helpers
{
    /// <summary>
    /// Reads a section of the application's configuration (Web.config in the web application) by its path,
    /// e.g. "obrotro.deliveryservices/discovery". Returns null when the section is not declared.
    /// </summary>
    public static class ConfigurationUtil
    {
        public static ConfigurationSection GetSection(string sectionName)
        {
            return WebConfigurationManager.GetSection(sectionName) as ConfigurationSection;
        }
    }
}
