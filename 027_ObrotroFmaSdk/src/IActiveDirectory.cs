/*
 * Single entry point for domain lookup, directory entries and searchers, management objects and
 * directory contexts. GetDomain and CreateSearcher take objects back in, so pass them only objects
 * that this same implementation created.
 */
using System.DirectoryServices.ActiveDirectory;
using Obrotro.Fma.Sdk.DirectoryServices;

namespace Obrotro.Fma.Sdk
{
    public interface IActiveDirectory
    {
        IDomain GetComputerDomain();
        IDomain GetCurrentDomain();
        IDirectorySearcher CreateSearcher(IDirectoryEntry path);
        IDirectoryEntry CreateDirectoryEntry(string path);
        bool DirectoryEntryExists(string path);
        IManagementObject CreateManagementObject(string path);

        IDirectoryContext CreateDirectoryContext(DirectoryContextType contextType, string name);
        IDomain GetDomain(IDirectoryContext context);
    }
}
