using System;
using System.Collections.Generic;
using Obrotro.DeliveryServices.ServiceLocator.Interfaces;

namespace Obrotro.DeliveryServices.ServiceLocator
{
    /// <summary>
    /// The application-wide entry to the service locator that the web application sets up at start
    /// (WindsorServiceLocatorInitializer.Initialize).
    /// </summary>
    public static class ServiceLocation
    {
        private static IServiceLocator locator;

        public static IServiceLocator Locator
        {
            get
            {
                if (locator == null)
                {
                    throw new InvalidOperationException("The service locator has not been initialized.");
                }

                return locator;
            }
        }

        public static void SetLocator(IServiceLocator serviceLocator)
        {
            locator = serviceLocator;
        }

        /// <summary>Returns the component registered for T; throws when there is none.</summary>
        public static T GetInstance<T>()
        {
            return Locator.GetInstance<T>();
        }

        /// <summary>Returns the component registered under the name; throws when there is none.</summary>
        public static T GetInstance<T>(string name)
        {
            return Locator.GetInstance<T>(name);
        }

        /// <summary>Returns the component registered for T, or default(T) when there is none.</summary>
        public static T GetInstanceOrDefault<T>()
        {
            return Locator.GetInstanceOrDefault<T>();
        }

        /// <summary>Returns the component registered under the name, or default(T) when there is none.</summary>
        public static T GetInstanceOrDefault<T>(string name)
        {
            return Locator.GetInstanceOrDefault<T>(name);
        }

        public static IEnumerable<T> GetAllInstances<T>()
        {
            return Locator.GetAllInstances<T>();
        }
    }
}
