using System;
using System.DirectoryServices.ActiveDirectory;
using Obrotro.Fma.Sdk.Utilities;

namespace Obrotro.Fma.Sdk.ActiveDirectory
{
    // An internal class that wraps the (immutable) cached Domain object according to the mode we are in...
    internal class VirtualDomain: IDisposable
    {
        // A point to the externally-allocated Domain object (which may or may not be cached).
        private Domain Domain;
        
        // The Domain object ALWAYS needs disposal, but we only dispose the ones allocated internally...
        private readonly bool DisposeDomain;

        // Wrap the externally-allocated Domain, or allocate one if none was given (and then know to Dispose it).
        internal VirtualDomain(String domainName, Domain domain)
        {
            if (domain == null)
            {
                // Only a Domain created here is owned and disposed by this wrapper.
                DisposeDomain = true;
                domain = Util.InstantiateDomain(domainName);
                Log.TraceMsg("DomainInfo: VirtualDomain: instantiate domain object for {0}", domain);
            }

            Domain = domain;
        }

        internal DomainController FindDomainController()
        {
            return Domain.FindDomainController();
        }

        public void Dispose()
        {
            // We only delete our local temporary allocations - otherwise we were passed a cached domain...
            if (DisposeDomain)
            {
                Log.TraceMsg("DomainInfo: VirtualDomain: dispose domain object for {0}", Domain);
                Util.Dispose(Domain);
                Domain = null;
            }
        }
    }
}
