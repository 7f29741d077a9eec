/*
 * Answers IServiceLocator calls from a Windsor container. The plain lookups resolve directly and
 * let the container throw when nothing matches, while the OrDefault lookups first ask the kernel
 * whether a component exists.
 */
using System.Collections.Generic;
using Castle.Windsor;
using Obrotro.DeliveryServices.ServiceLocator.Interfaces;

namespace Obrotro.DeliveryServices.WindsorServiceLocator
{
    /// <summary>
    /// The service locator over a Castle Windsor container.
    /// </summary>
    public class WindsorContainerLocator : IServiceLocator
    {
        public WindsorContainerLocator(WindsorContainer container)
        {
            this.Container = container;
        }

        public WindsorContainer Container { get; private set; }

        public T GetInstance<T>()
        {
            return this.Container.Resolve<T>();
        }

        public T GetInstance<T>(string name)
        {
            return this.Container.Resolve<T>(name);
        }

        public T GetInstanceOrDefault<T>()
        {
            // The check is by service type, so an unregistered T yields default(T), which is null
            // for reference types, without an exception.
            return this.Container.Kernel.HasComponent(typeof(T)) ? this.Container.Resolve<T>() : default(T);
        }

        public T GetInstanceOrDefault<T>(string name)
        {
            // The check is by component name only; the name alone decides whether Resolve is
            // called.
            return this.Container.Kernel.HasComponent(name) ? this.Container.Resolve<T>(name) : default(T);
        }

        public IEnumerable<T> GetAllInstances<T>()
        {
            return this.Container.ResolveAll<T>();
        }
    }
}
