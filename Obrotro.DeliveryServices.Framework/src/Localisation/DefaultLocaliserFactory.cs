/*
 * Keeps the resource provider passed to its constructor and exposes it unchanged.
 */
using Obrotro.DeliveryServices.Localisation.Interfaces;

namespace Obrotro.DeliveryServices.Localisation
{
    public class DefaultLocaliserFactory : ILocaliserFactory
    {
        public DefaultLocaliserFactory(ILocalisedResourceProvider resourceProvider)
        {
            this.ResourceProvider = resourceProvider;
        }

        public ILocalisedResourceProvider ResourceProvider { get; private set; }
    }
}
