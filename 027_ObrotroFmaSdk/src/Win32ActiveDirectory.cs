/*
 * Implements IActiveDirectory over System.DirectoryServices, its ActiveDirectory namespace and
 * System.Management, wrapping each framework object it creates in a Win32 adapter. CreateSearcher
 * and GetDomain take an abstraction back and unwrap it by casting to that adapter type, so they
 * work only with objects this class made.
 */
using System;
using System.DirectoryServices.ActiveDirectory;
using Obrotro.Fma.Sdk.DirectoryServices;
using DirectoryEntry = System.DirectoryServices.DirectoryEntry;

namespace Obrotro.Fma.Sdk
{
    internal class Win32ActiveDirectory : IActiveDirectory
    {
        public IDomain GetComputerDomain()
        {
            return new Win32Domain(Domain.GetComputerDomain());
        }

        public IDomain GetCurrentDomain()
        {
            return new Win32Domain(Domain.GetCurrentDomain());
        }

        public IDirectorySearcher CreateSearcher(IDirectoryEntry path)
        {
            var winPath = path as Win32DirectoryEntry;
            // A null or non-Win32 entry yields a searcher that wraps null instead of an exception;
            // a Win32 entry supplies its searcher through SearchHere.
            var directorySearcher = winPath == null ? null : winPath.SearchHere();
            return new Win32DirectorySearcher(directorySearcher);
        }

        public IDirectoryEntry CreateDirectoryEntry(string path)
        {
            return new Win32DirectoryEntry(new DirectoryEntry(path));
        }

        public bool DirectoryEntryExists(string path)
        {
            // Static existence check, so no entry object is created here that would later need
            // disposing.
            return DirectoryEntry.Exists(path);
        }

        public IManagementObject CreateManagementObject(string path)
        {
            var mo = new System.Management.ManagementObject(path);
            return new Win32ManagementObject(mo);
        }

        public IDirectoryContext CreateDirectoryContext(DirectoryContextType contextType, string name)
        {
            var directoryContext = new DirectoryContext(contextType, name);
            return new Win32DirectoryContext(directoryContext);
        }

        public IDomain GetDomain(IDirectoryContext context)
        {
            var win32DirectoryContext = context as Win32DirectoryContext;
            // A null context and a foreign implementation both fail the cast and are rejected
            // here, before Domain.GetDomain is reached.
            if(win32DirectoryContext == null)
                throw new ArgumentException("Context type not correct", "context");
            return new Win32Domain(Domain.GetDomain(win32DirectoryContext.Context));
        }
    }
}
