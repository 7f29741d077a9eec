/*
 * Enumerable children of a directory entry; Add creates a new named child of the given schema
 * class.
 */
using System.Collections;

namespace Obrotro.Fma.Sdk.DirectoryServices
{
    public interface IDirectoryEntries : IEnumerable
    {
        IDirectoryEntry Add(string name, string schemaClassName);
    }
}
