using System;

namespace Obrotro.Fma.Sdk.DirectoryServices
{
    /// <summary>
    /// Abstraction to System.DirectoryServices.ActiveDirectory.Domain
    /// </summary>
    public interface IDomain : IDisposable
    {
        /// <summary>
        /// Domain abstraction; disposal releases the underlying domain object.
        /// </summary>
        IForest Forest { get; }
        /// <summary>
        /// Domain name in short format (eg PROD-LOCAL)
        /// </summary>
        string Name { get; }

        IDirectoryEntry GetDirectoryEntry();
    }
}
