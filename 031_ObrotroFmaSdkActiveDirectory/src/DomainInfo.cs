using System;
using System.Collections.Generic;
using System.Linq;
using System.DirectoryServices.ActiveDirectory;
using System.Security.Principal;
using Obrotro.Fma.Sdk.Utilities;

namespace Obrotro.Fma.Sdk.ActiveDirectory
{
    // De-normalized information about a trusting domain (primarily used by the ActiveDirectoryResolver).
    internal sealed class DomainInfo
    {
        // Domain SID (populated for all trusting domains).
        internal SecurityIdentifier DomainSid { get; private set; }

        // Fully-qualified domain name (populated for all trusting domains).
        internal string DomainName { get; private set; }

        // NetBIOS domain name (null if it could not be looked up).
        internal string NetBIOSName { get; set; }

        // Fully-qualified forest name (populated for all trusting domains).
        internal string ForestName { get; private set; }

        // Cached Forest object.
        internal Forest Forest { get; private set; }

        // Cached Domain object (null if caching is disabled).
        private readonly Domain CachedDomain;

        // Is this domain reached through an external (rather than a forest) trust?
        internal bool IsExternal { get; private set; }

        // Create a new DomainInfo object to represent a trusting domain object.
        internal DomainInfo(SecurityIdentifier domainSid, string domainName, Domain domain, String netBIOSName,
            string forestName, Forest forest, bool isExternal, bool cacheDomain)
        {
            // The Domain and Forest are either kept or disposed here, so a null would fail later
            // with a less clear error; the SID may be null (the default domain is built without
            // one).
            if (domain == null) throw new ArgumentNullException("domain");
            if (forest == null) throw new ArgumentNullException("forest");

            DomainSid = domainSid;
            DomainName = domainName;
            NetBIOSName = netBIOSName;
            ForestName = forestName;
            Forest = forest;
            IsExternal = isExternal;

            // With caching on, this object owns the Domain for its lifetime; with it off,
            // GetDomain() builds a fresh one per call and the passed Domain is released at once.
            if (cacheDomain)
            {
                Log.TraceMsg("DomainInfo: Caching domain object for domain {0}", domain);
                CachedDomain = domain;
            }
            else
            {
                // We don't need the Domain object (since caching is disabled), so make sure it's disposed...
                Util.Dispose(domain);
            }
        }

        // Return a VirtualDomain that wraps the live or cached Domain object for this domain (caller must dispose it).
        internal VirtualDomain GetDomain()
        {
            // A null CachedDomain makes VirtualDomain instantiate its own Domain, which it then
            // disposes; a cached one is shared and left alone.
            return new VirtualDomain(DomainName, CachedDomain);
        }

        // The DomainInfoRefresh thread (set when we refresh the DomainInfo objects below).
        private static System.Threading.Thread DomainInfoRefreshThread = null;

        // Lock serializing calls to MaintainDomainInfo().
        private static object StateLock = new object();

        // The default DomainInfo and the DomainInfo objects of all known trusting domains.
        private static DomainInfo DefaultDomainInfo;
        /// <summary>
        /// Replaced wholesale (not cleared) by MaintainDomainInfo(), so a refresh object still
        /// holding the old dictionary can only write into the discarded one.
        /// </summary>
        private static Dictionary<SecurityIdentifier, DomainInfo> TrustingDomains = new Dictionary<SecurityIdentifier, DomainInfo>();

        // Refresh all external-domain and external-forest trust information for this authentication engine.
        internal static void MaintainDomainInfo(IDomainInfoSettings settings)
        {
            lock (StateLock)
            {
                // Stop the refresh thread started by the last MaintainDomainInfo().
                if (DomainInfoRefreshThread != null)
                {
                    Log.TraceMsg("Stopping DomainInfo refresh thread...");
                    // Abort lands as ThreadAbortException in Run(), whose finally sets
                    // CancelWorkItems so queued work items stop at their next check.
                    DomainInfoRefreshThread.Abort();
                    DomainInfoRefreshThread = null;
                }

                // Readers lock on the dictionary instance, so the swap happens under the old
                // instance's lock; later readers lock the new one.
                lock (TrustingDomains)
                {
                    DefaultDomainInfo = null;
                    TrustingDomains = new Dictionary<SecurityIdentifier, DomainInfo>();
                }

                // A null settings leaves the provider unconfigured: GetDefaultDomainInfo() then
                // throws until a later call supplies settings.
                if (settings != null)
                {
                    // The trusted domain name must be set.
                    Domain defaultDomain = Util.InstantiateDomain(settings.TrustedDomainName);
                    Forest defaultForest = defaultDomain.Forest;
                    Log.TraceMsg("MaintainDomainInfo: domain:{0}, forest:{1}", defaultDomain.Name, defaultForest.Name);

                    bool disableDomainCaching = settings.DisableDomainCaching;
                    // The default entry has no SID, so it is never a key in TrustingDomains; it is
                    // held separately as the fallback.
                    DefaultDomainInfo = new DomainInfo(null, defaultDomain.Name, defaultDomain, null, defaultForest.Name,
                        defaultForest, false, !disableDomainCaching);

                    // Get the information about the default domain.
                    DomainInfoRefresh refresh = new DomainInfoRefresh(TrustingDomains, settings);

                    // When caching is disabled, we need our own temporary (disposable) Domain object...
                    if (disableDomainCaching)
                    {
                        // The first Domain was handed to the DomainInfo constructor, which
                        // disposed it since caching is off, so a new one is needed for the lookup
                        // below.
                        defaultDomain = Util.InstantiateDomain(settings.TrustedDomainName);
                    }

                    // Runs synchronously on this thread under StateLock, so the default domain's
                    // SID and NetBIOS name are recorded before any background discovery starts.
                    refresh.RecordDomainInfo(defaultDomain, false, !disableDomainCaching);

                    // Start the secondary thread that will enumerate all the other trusted domains/forests.
                    // Start the secondary thread (only if there are settings, and if its domain enum. enabled)...
                    if (!settings.DisableAutomaticDomainTrustSearch)
                    {
                        Log.TraceMsg("DomainInfo: Starting refresh thread...");

                        DomainInfoRefreshThread = new System.Threading.Thread(refresh.Run);
                        DomainInfoRefreshThread.Name = "AD DomainInfo Refresh";
                        // A background thread does not keep the process alive at exit.
                        DomainInfoRefreshThread.IsBackground = true; // Convenience (for testing, etc.)
                        DomainInfoRefreshThread.Start();
                    }
                    else
                    {
                        Log.TraceMsg("DomainInfo: Automatic domain discovery and refresh disabled.");
                    }
                }
            }
        }

        // Thread-safe retrieval of the DomainInfo object for some SID. Returns the default DomainInfo if the
        // SID's domain is unknown, or null if the SID has no domain.
        internal static DomainInfo Get(SecurityIdentifier sid)
        {
            // Users/etc. are stored as the domain's sub-SID (the node-level) with a (larger) RID appended (so the
            // domain's AccountDomainSid property is the actual key name for this user's domain record in our
            // TrustingDomains collection).
            sid = sid.AccountDomainSid;

            // Well-known SID's which don't have a domain (like NT AUTHORITY/"SYSTEM") compute SID as null.
            if (sid == null) return null;

            // Or lookup the domain info for this SID - or return the "default" (not null) if unknown...
            DomainInfo di;
            // Lock on the current dictionary instance, the same one writers lock, so a reference
            // swap cannot hand back a half-updated state.
            lock (TrustingDomains)
            {
                TrustingDomains.TryGetValue(sid, out di);
                // Unknown domains fall back to the default, which throws InvalidOperationException
                // if the provider is not configured.
                if (di == null) di = GetDefaultDomainInfo();
            }
            return di;
        }

        // Thread-safe retrieval of the DomainInfo object with specified NetBIOS domain name (or null if unknown).
        internal static DomainInfo Get(string domainName)
        {
            lock (TrustingDomains)
            {
                foreach (DomainInfo di in TrustingDomains.Values)
                {
                    // Exact, case-sensitive comparison; a null domainName matches entries whose
                    // NetBIOS name could not be looked up.
                    if (domainName == di.NetBIOSName)
                    {
                        return di;
                    }
                }
            }
            return null;
        }

        // Thread safe retrieval of the Forest object for the default domain handled by this engine.
        internal static Forest GetDefaultForest()
        {
            lock (TrustingDomains)
            {
                return GetDefaultDomainInfo().Forest;
            }
        }

        // Get the default forest (never null), followed by the forests of all other trusting domains (each once).
        internal static IEnumerable<Forest> GetAllForests()
        {
            // Copied into a list under the lock, so callers can enumerate while refresh threads
            // keep adding entries.
            List<Forest> result = new List<Forest>();
            HashSet<string> seenForests = new HashSet<string>();
            lock (TrustingDomains)
            {
                DomainInfo defaultDomain = GetDefaultDomainInfo();
                result.Add(defaultDomain.Forest);
                // Forests are de-duplicated by name, so the default forest is never listed twice
                // even if its domains are also trusting entries.
                seenForests.Add(defaultDomain.ForestName);
                foreach (DomainInfo domain in TrustingDomains.Values)
                {
                    if (!seenForests.Contains(domain.ForestName))
                    {
                        result.Add(domain.Forest);
                        seenForests.Add(domain.ForestName);
                    }
                }
            }
            return result;
        }

        // Thread safe retrieval of the Forest object for the specified SID (or null if unknown SID, or error).
        internal static Forest GetForestFromSid(SecurityIdentifier sid)
        {
            Forest result = null;
            lock (TrustingDomains)
            {
                Log.TraceEntryExit("GetForestFromSid entry with sid {0}", sid);
                try
                {
                    foreach (DomainInfo domain in TrustingDomains.Values)
                    {
                        // Only entries in TrustingDomains are searched, so the default DomainInfo
                        // (which has a null SID) is never matched here.
                        if (sid.IsEqualDomainSid(domain.DomainSid))
                        {
                            result = domain.Forest;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.TraceErr("GetForestFromSid: Failed forest lookup for sid {0}: {1}", sid, ex);
                }
            }
            Log.TraceEntryExit("GetForestFromSid exit with forest {0}", result);
            return result;
        }

        // Get all trusting DomainInfo where isExternal is true (used for the ExternalUser domain external-search).
        internal static IEnumerable<DomainInfo> GetAllExternalDomainInfo()
        {
            lock (TrustingDomains)
            {
                // ToList() snapshots the result inside the lock; a lazy Where would enumerate the
                // dictionary after the lock is released.
                IEnumerable<DomainInfo> result = TrustingDomains.Values.Where(di => di.IsExternal).ToList();
                return result;
            }
        }

        // The default DomainInfo can be used/returned without even locking, but don't modify the object once returned.
        internal static DomainInfo GetDefaultDomainInfo()
        {
            // Read once into a local so a concurrent reset to null between the check and the
            // return cannot yield null.
            DomainInfo defaultDomainInfo = DefaultDomainInfo;
            if (defaultDomainInfo == null)
            {
                throw new InvalidOperationException("DomainInfo provider not configured");
            }

            return defaultDomainInfo;
        }
    }

}
