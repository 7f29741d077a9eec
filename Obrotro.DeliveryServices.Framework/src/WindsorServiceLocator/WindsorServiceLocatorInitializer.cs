using Castle.Windsor;
using Obrotro.DeliveryServices.ServiceLocator;

namespace Obrotro.DeliveryServices.WindsorServiceLocator
{
    /// <summary>
    /// Creates the application's container and makes it the one ServiceLocation answers from.
    /// </summary>
    public static class WindsorServiceLocatorInitializer
    {
        public static WindsorContainerLocator Locator { get; private set; }

        public static void Initialize()
        {
            Locator = new WindsorContainerLocator(new WindsorContainer());
            ServiceLocation.SetLocator(Locator);
        }
    }
}
