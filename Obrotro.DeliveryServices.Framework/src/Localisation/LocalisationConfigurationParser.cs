using Obrotro.DeliveryServices.Localisation.Interfaces;

namespace Obrotro.DeliveryServices.Localisation
{
    public class LocalisationConfigurationParser
    {
        public ILocalisedResourceProvider CreateLocalisedResourceProvider()
        {
            return new LocalisedResourceProvider();
        }
    }

    /// <summary>
    /// The resource provider the configuration gives; no part asks it for a text yet.
    /// </summary>
    public class LocalisedResourceProvider : ILocalisedResourceProvider
    {
    }
}
