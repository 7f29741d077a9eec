/*
 * Disposable management object with string-indexed properties and a Get call that loads its data.
 */
using System;

namespace Obrotro.Fma.Sdk
{
    public interface IManagementObject : IDisposable
    {
        object this[string propertyName] { get; set; }
        void Get();
    }
}
