/*
 * Adapter over a WMI ManagementObject held as Wrapped by the Disposable base; the indexer reads
 * and writes named properties, and Get loads the object's data.
 */
using System.Management;

namespace Obrotro.Fma.Sdk
{
    internal class Win32ManagementObject : Disposable<System.Management.ManagementObject>, IManagementObject
    {
        public Win32ManagementObject(ManagementObject mo)
            : base(mo)
        {
        }

        public object this[string propertyName]
        {
            get { return Wrapped[propertyName]; }
            set { Wrapped[propertyName] = value; }
        }

        public void Get()
        {
            Wrapped.Get();
        }
    }
}
