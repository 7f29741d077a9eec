using Castle.MicroKernel.Registration;
using Obrotro.DeliveryServices.DataStore;
using Obrotro.DeliveryServices.DataStore.Contract;
using Obrotro.DeliveryServices.Mvc;
using Obrotro.DeliveryServices.WindsorServiceLocator;

namespace Obrotro.DeliveryServices.DazzleResources.Web
{
    /// <summary>
    /// Has a public parameterless constructor, so StartupModulesHelper finds it when given no
    /// module list; only RegisterComponents does any work.
    /// </summary>
    public class DataStoreStartupModule : IStartupModule
    {
        public void Initialize() { }

        public void RegisterComponents()
        {
            // One store for the application's lifetime, so every request sees the same entries.
            WindsorServiceLocatorInitializer.Locator.Container.Register(Component.For<IForwardingDataStore>()
                .Named("forwardingDataStore").ImplementedBy<LocalDataStore>().LifestyleSingleton());
        }

        public void PreRegisterComponents() { }
        public void PostRegisterComponents() { }
    }
}
