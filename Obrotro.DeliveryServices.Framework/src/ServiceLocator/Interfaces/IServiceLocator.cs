using System.Collections.Generic;

namespace Obrotro.DeliveryServices.ServiceLocator.Interfaces
{
    /// <summary>
    /// Finds the components that the startup modules registered, by type and optionally by name.
    /// </summary>
    public interface IServiceLocator
    {
        T GetInstance<T>();

        T GetInstance<T>(string name);

        T GetInstanceOrDefault<T>();

        T GetInstanceOrDefault<T>(string name);

        IEnumerable<T> GetAllInstances<T>();
    }
}
