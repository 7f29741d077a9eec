/*
 * Disposable directory node exposing its identity, path, parent, properties and children.
 * RefreshCache reloads either all properties or only the named ones, and CommitChanges writes
 * pending edits back to the directory.
 */
using System;

namespace Obrotro.Fma.Sdk.DirectoryServices
{
    /// <summary>
    /// Abstraction to <see cref="System.DirectoryServices.DirectoryEntry"/>
    /// </summary>
    public interface IDirectoryEntry : IDisposable
    {
        Guid Guid { get; }
        IDirectoryEntry Parent { get; }
        string Path { get; set; }
        IPropertyCollection Properties { get; }
        string Name { get; }
        IDirectoryEntries Children { get; }

        void RefreshCache();
        void RefreshCache(string[] propertyNames);
        void DeleteTree();
        void Close();
        void CommitChanges();
    }
}
