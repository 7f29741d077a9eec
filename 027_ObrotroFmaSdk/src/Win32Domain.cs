/*
 * Adapts an Active Directory domain to the SDK interfaces and follows a chain from the domain to
 * its forest, then to a global catalog, then to a searcher. Each step returns an SDK wrapper. The
 * result is that a search across the whole catalog is reachable through interfaces alone, ending
 * in a Win32DirectorySearcher.
 */
using System.DirectoryServices.ActiveDirectory;
using Obrotro.Fma.Sdk.DirectoryServices;

namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// Wraps an Active Directory <see cref="Domain"/>; its forest and global catalog come back wrapped.
    /// </summary>
    internal class Win32Domain : Disposable<Domain>, IDomain
    {
        public Win32Domain(Domain domain)
            : base(domain)
        {
        }

        /// <summary>
        /// Every read creates a new forest wrapper.
        /// </summary>
        public IForest Forest { get { return new Win32Forest(Wrapped.Forest); } }
        public string Name { get { return Wrapped.Name; } }

        public IDirectoryEntry GetDirectoryEntry()
        {
            return new Win32DirectoryEntry(Wrapped.GetDirectoryEntry());
        }

        private class Win32Forest : IForest
        {
            private readonly Forest forest;

            public Win32Forest(Forest forest)
            {
                this.forest = forest;
            }

            public string Name { get { return forest.Name; } }

            /// <summary>
            /// The catalog found through the forest comes back wrapped, so the search step stays
            /// behind IGlobalCatalog.
            /// </summary>
            public IGlobalCatalog FindGlobalCatalog()
            {
                return new Win32GlobalCatalog(forest.FindGlobalCatalog());
            }
        }

        private class Win32GlobalCatalog : Disposable<GlobalCatalog>, IGlobalCatalog
        {
            public Win32GlobalCatalog(GlobalCatalog catalog)
                : base(catalog)
            {
            }

            public IDirectorySearcher GetDirectorySearcher()
            {
                // The catalog's searcher is handed to Win32DirectorySearcher, which connects this
                // chain to the search wrappers.
                return new Win32DirectorySearcher(Wrapped.GetDirectorySearcher());
            }
        }
    }
}
