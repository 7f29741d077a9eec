/*
 * Registers DiscoveryConfiguration in the Windsor container under the name
 * "discoveryConfiguration", produced by running DiscoveryConfigurationParser; the other startup
 * hooks do nothing.
 */
using Obrotro.DeliveryServices.Mvc;
using Obrotro.DeliveryServices.WindsorServiceLocator;
using Obrotro.DeliveryServices.ServiceRecords.Configuration.DTO.Discovery;

namespace Obrotro.DeliveryServices.StoreServiceRecord.Web
{
    public class DiscoveryStartupModule : IStartupModule
    {
        public void Initialize() { }

        public void RegisterComponents()
        {
            var windsorContainer = GetWindsorContainer();
            // Only the factory is stored at registration, so config is read when the component is
            // resolved, not when it is registered.
            windsorContainer.Register(Castle.MicroKernel.Registration.Component.For<DiscoveryConfiguration>().Named("discoveryConfiguration")
                .UsingFactoryMethod<DiscoveryConfiguration>(() => new DiscoveryConfigurationParser().Create(), false));
        }

        public void PreRegisterComponents() { }
        public void PostRegisterComponents() { }

        private static Castle.Windsor.WindsorContainer GetWindsorContainer()
        {
            return WindsorServiceLocatorInitializer.Locator.Container;
        }
    }
}
