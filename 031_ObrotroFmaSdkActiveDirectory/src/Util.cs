using System;
using System.DirectoryServices.ActiveDirectory;

namespace Obrotro.Fma.Sdk.ActiveDirectory
{
    // Helpers for instantiating Domain and Forest objects and for disposing objects safely.
    internal static class Util
    {
        internal static Domain InstantiateDomain(String domainName)
        {
            DirectoryContext dirContext = new DirectoryContext(DirectoryContextType.Domain, domainName);
            return Domain.GetDomain(dirContext);
        }

        internal static Forest InstantiateForest(String forestName)
        {
            // Forest and domains (see DomainInfoRefresh.ProcessDomain(Domain)) must be Dispose()'d!
            DirectoryContext dirContext = new DirectoryContext(DirectoryContextType.Forest, forestName);
            return Forest.GetForest(dirContext);
        }

        internal static void Dispose(IDisposable o)
        {
            if (o != null)
            {
                // Disposal errors are swallowed so cleanup in finally and catch blocks cannot
                // throw.
                try { o.Dispose(); } catch { }
            }
        }
    }
}
