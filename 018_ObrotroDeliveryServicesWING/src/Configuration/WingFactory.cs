/*
 * Gathers the flat string settings for one WING configuration element from three named
 * configuration sections: a farmset group, an authentication group and a resources group. Each is
 * looked up by the element's path and name and merged into one dictionary in that order. When the
 * resources group is found, its provider chains are also written out as WING XML, and its
 * enumeration filters are stored under fixed keys. CreateWingStaticWrapper passes the settings,
 * plus the XML when there is any, to WingStaticWrapper.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obrotro.DeliveryServices.Configuration.Helpers;
using Obrotro.DeliveryServices.Configuration.WING;
using Obrotro.DeliveryServices.Configuration.WING.Authentication;
using Obrotro.DeliveryServices.Configuration.WING.Farms;
using Obrotro.DeliveryServices.Configuration.WING.Resources;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.WING.Adaptors;

namespace Obrotro.DeliveryServices.WING.Configuration
{
    public class WingFactory
    {
        #region Wing Configuration
        /// <summary>
        /// Gets a group of Wing settings from a specific configuration element.
        /// </summary>
        public static Dictionary<string, string> GetSettings(WingConfigurationElement wingConfig, out string providerChainContent)
        {
            var result = new Dictionary<string, string>();

            var path = wingConfig.FarmsetPath;
            var name = wingConfig.FarmsetName;
            // A path that resolves to no section, or to a section of another type, skips the
            // farmset settings without an error.
            var sectionHandler = ConfigurationUtil.GetSection(path) as FarmsetsSectionHandler;
            if (sectionHandler != null)
            {
                // A farmset name that is not configured is skipped.
                var element = sectionHandler.Farmsets[name];
                if (element != null)
                {
                    result.AddAll(element.ToDictionary());
                }
            }

            path = wingConfig.AuthenticationPath;
            name = wingConfig.AuthenticationName;
            var authSection = ConfigurationUtil.GetSection(path) as AuthSectionHandler;
            if (authSection != null)
            {
                var element = authSection.SettingsGroups[name];
                if (element != null)
                {
                    result.AddAll(element.ToDictionary());
                }
            }

            path = wingConfig.ResourcesPath;
            name = wingConfig.ResourcesName;
            // Stays null unless a resources group is found. Unlike the first two lookups, this one
            // is skipped at once when path or name is empty.
            providerChainContent = null;
            if (!string.IsNullOrEmpty(path) && !string.IsNullOrEmpty(name))
            {
                var sHandler = ConfigurationUtil.GetSection(path) as ResourcesSectionHandler;
                if (sHandler != null)
                {
                    var rsElement = sHandler.SettingsGroups[name];
                    if (rsElement != null)
                    {
                        result.AddAll(rsElement.ToDictionary());
                        var builder = new StringBuilder();
                        rsElement.ProviderChains.ToWingXML(builder);
                        providerChainContent = builder.ToString();
                        // Set with the indexer after AddAll, so these filter values replace any
                        // entry with the same key from the resources dictionary.
                        result[com.obrotro.wi.config.ConfigurationKeys.ConfKey_FilterByTypesInclude] = rsElement.Enumeration.FilterByTypes.Include;
                        result[com.obrotro.wi.config.ConfigurationKeys.ConfKey_FilterByKeywordsInclude] = rsElement.Enumeration.FilterByKeywords.Include;
                        result[com.obrotro.wi.config.ConfigurationKeys.ConfKey_FilterByKeywordsExclude] = rsElement.Enumeration.FilterByKeywords.Exclude;
                    }
                }
            }
            return result;
        }


        public WingStaticWrapper CreateWingStaticWrapper(WingConfigurationElement wingConfig)
        {
            // A null element gives a null wrapper rather than an exception.
            if(wingConfig == null)
            {
                return null;
            }
            string providerChainConfig;
            var settings = GetSettings(wingConfig, out providerChainConfig);
            // Uses the constructor without chain XML when no resources group supplied one.
            var result = (providerChainConfig != null) 
                        ? new WingStaticWrapper(settings, providerChainConfig) 
                        : new WingStaticWrapper(settings);

            return result;
        }
         
        #endregion
    }
}
