using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using Obrotro.Fma.Sdk.Utilities;

namespace Obrotro.Fma.Sdk.ActiveDirectory
{
    // Class to calculate and cache information about the (trusting) trusted domain and its forest.
    internal class DomainInfoRefresh
    {
        // To preserve everything after the hard work of discovering the answers, cache it all (in memory).
        private readonly Dictionary<SecurityIdentifier, DomainInfo> TrustingDomains;

        // Configuration for the refresh and calculate process.
        private readonly IDomainInfoSettings Settings;

        // Number of DomainInfo objects queued for concurrent record; guarded by WorkItemsLock.
        private int PendingWorkItems = 0;
        /// <summary>
        /// Guards PendingWorkItems and CancelWorkItems and is the monitor used to wake waiters on
        /// both.
        /// </summary>
        private readonly Object WorkItemsLock = new Object();
        private bool CancelWorkItems = false;

        // Primary thread entry point.
        internal void Run()
        {
            try
            {
                Log.TraceMsg("DomainInfo refresh thread active (ID={0})", Thread.CurrentThread.ManagedThreadId);

                // Start just below int.MaxValue, so that the first "++" always triggers an initial refresh.
                int counter = int.MaxValue - 1;
                while (true)
                {
                    // A non-positive interval means no refresh-on-timeout.
                    int refreshMins = Settings.RefreshIntervalMins;
                    if (refreshMins > 0)
                    {
                        // With counter at int.MaxValue - 1 the increment gives int.MaxValue, which
                        // is >= any positive interval, so the first pass refreshes without
                        // overflow; e.g. with 30, later refreshes occur every 30 one-minute
                        // sleeps.
                        if (++counter >= refreshMins)
                        {
                            try
                            {
                                // This (internal member) method is thread safe...
                                RefreshDomainInfo();
                            }
                            catch (ThreadAbortException)
                            {
                                // Rethrown so the abort reaches the outer handler and is not
                                // treated as a refresh error.
                                throw;
                            }
                            catch (Exception ex)
                            {
                                // Log error and continue...
                                Log.TraceMsg("MaintainDomainInfo(): Error: {0}", GetExceptionInfo(ex));
                            }

                            // Reset for next refresh...
                            counter = 0;
                        }
                    }
                    else
                    {
                        // Refresh immediately once a positive interval is configured again.
                        counter = int.MaxValue - 1;
                    }

                    // Sleep for a minute.
                    Thread.Sleep(60 * 1000);
                }
            }
            catch (ThreadAbortException) // Expected when MaintainDomainInfo() stops this thread...
            {
                Log.TraceMsg("DomainInfo refresh thread stopped (ID={0})", Thread.CurrentThread.ManagedThreadId);
            }
            finally
            {
                lock (WorkItemsLock)
                {
                    // Set on every exit path so in-flight work items abandon their lookups instead
                    // of writing into a dictionary the owner has discarded.
                    CancelWorkItems = true;
                }
            }
        }

        // Constructor.
        internal DomainInfoRefresh(Dictionary<SecurityIdentifier, DomainInfo> trustingDomains, IDomainInfoSettings settings)
        {
            TrustingDomains = trustingDomains;
            Settings = settings;
        }

        // Recalculate all our forest and domain information; called by the refresh thread Run().
        // Outbound one-way trusts are never followed (no processing needed).
        // The domains of our own forest and of inbound forest trusts are recorded as non-external; the domains of
        // inbound external trusts are recorded as external.
        private void RefreshDomainInfo()
        {
            // Keep track of seen domains (so each domain is only processed once).
            HashSet<string> seenDomains = new HashSet<string>();
            List<string> forests = null;
            List<string> externalDomains = null;

            // So, enumerate all known inbound Forest and External trust relationships on our domain, and
            // use the found names to build a forest list and an external domain list.
            using (Domain myDomain = Util.InstantiateDomain(Settings.TrustedDomainName))
            {
                using (Forest myForest = myDomain.Forest)
                {
                    // Here we pass "false" for the isExternal flag (the domains of our own forest are not
                    // external); we pass "true" for domains trusted by an external trust from our default domain...

                    // Process the members of the default domain's forest.
                    foreach (Domain domain in myForest.Domains)
                    {
                        // Own-forest domains are processed first; as seenDomains skips later
                        // repeats, a domain reachable here is never recorded as external.
                        ProcessDomain(domain, false, seenDomains);
                    }

                    // Get all the forest names we want to iterate (see above comments)...
                    IEnumerable<TrustRelationshipInformation> forestTrusts =
                        myForest.GetAllTrustRelationships().Cast<TrustRelationshipInformation>();
                    // Only inbound or two-way trusts count: a domain that trusts us can hold
                    // accounts we must resolve, an outbound-only one cannot.
                    forests = forestTrusts.Where(t => IsInboundTrust(t, System.DirectoryServices.ActiveDirectory.TrustType.Forest))
                        .Select(t => t.TargetName).ToList();
                }

                // Get all the external domain names we want to iterate (see above comments)...
                IEnumerable<TrustRelationshipInformation> externalTrusts =
                    myDomain.GetAllTrustRelationships().Cast<TrustRelationshipInformation>();
                externalDomains = externalTrusts.Where(t => IsInboundTrust(t, TrustType.External))
                    .Select(t => t.TargetName).ToList();
            }

            // For each inbound forest trust, process all domains of the trusted forest.
            foreach (string forestFQName in forests)
            {
                try
                {
                    // Each forest is tried on its own, so one unreachable forest does not stop the
                    // rest.
                    using (Forest forest = Util.InstantiateForest(forestFQName))
                    {
                        foreach (Domain domain in forest.Domains)
                        {
                            ProcessDomain(domain, false, seenDomains);
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // Expected result: we can't connect to the trusted forest.
                    Log.TraceMsg("RefreshDomainInfo(forest:{0}): Warning: {1}", forestFQName, GetExceptionInfo(ex));
                }
            }

            // For each inbound external trust, process the trusted domain (ProcessDomain() takes over its disposal).
            foreach (string domainFQName in externalDomains)
            {
                try
                {
                    Domain externalDomain = Util.InstantiateDomain(domainFQName);
                    ProcessDomain(externalDomain, true, seenDomains);
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // Expected result: we can't connect to the domain.
                    Log.TraceMsg("RefreshDomainInfo(domain:{0}): Warning: {1}", domainFQName, GetExceptionInfo(ex));
                }
            }

            // Waits until every queued RecordDomainInfo() has finished before the summary log is
            // written and the refresh counts as done.
            AwaitWorkItemCompletion();

            Log.TraceMsg("DomainInfo: Cached trusting domain information:");
            int count = 1;
            // Enumerated without the dictionary lock; this relies on all work items having
            // finished above.
            foreach (DomainInfo domain in TrustingDomains.Values.OrderBy(v => v.IsExternal).ThenBy(v => v.DomainName))
            {
                Log.TraceMsg("  #{0}: SID({1}) => Domain({2}, NetBIOS={3}{4}) in Forest({5})", count++, domain.DomainSid, domain.DomainName,
                    domain.NetBIOSName, domain.IsExternal ? ", Trust=EXTERNAL" : "", domain.ForestName);
            }
        }

        private bool IsInboundTrust(TrustRelationshipInformation tri, TrustType type)
        {
            return tri.TrustType == type &&
                (tri.TrustDirection == TrustDirection.Inbound || tri.TrustDirection == TrustDirection.Bidirectional);
        }

        // This method queues a work item so that RecordDomainInfo() can run (concurrently) for each domain,
        // producing the cached DomainInfo objects that go in TrustingDomains.
        private void ProcessDomain(Domain domain, bool isExternal, HashSet<string> seenDomains)
        {
            // Once queued, the work item manages the domain's Dispose(). But if the domain was already seen, or any
            // error occurs before the work item is queued, we must make sure the Domain gets disposed here.
            bool successInEnqueue = false;
            try
            {
                // Read before the lock; if this throws, the finally below still disposes the
                // Domain.
                string domainName = domain.Name;

                lock (WorkItemsLock)
                {
                    // Returning here leaves successInEnqueue false, so the finally disposes the
                    // duplicate Domain.
                    if (seenDomains.Contains(domainName)) return;
                    seenDomains.Add(domainName);

                    // Block until a work item slot is free...
                    AwaitFreeWorkItemThread();
                    try
                    {
                        WorkItem workItem = new WorkItem(domain, isExternal);
                        // Ownership of the Domain passes to the work item only when queuing
                        // succeeded.
                        if (ThreadPool.QueueUserWorkItem(AsyncRecordDomainInfo, workItem))
                        {
                            PendingWorkItems++;
                            successInEnqueue = true;
                        }
                    }
                    finally
                    {
                        // The task was never queued, so wake up any waiters...
                        if (!successInEnqueue) Monitor.PulseAll(WorkItemsLock);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log.TraceMsg("ProcessDomain({0}): Error: {1}", domain.Name, GetExceptionInfo(ex));
            }
            finally
            {
                if (!successInEnqueue) Util.Dispose(domain);
            }
        }

        // Proxy for RecordDomainInfo that can run as a work item from a thread pool thread.
        void AsyncRecordDomainInfo(object state)
        {
            try
            {
                WorkItem workItem = (WorkItem)state;
                RecordDomainInfo(workItem.Domain, workItem.IsExternal);
            }
            finally
            {
                lock (WorkItemsLock)
                {
                    // Always decremented, even if RecordDomainInfo() throws, so
                    // AwaitWorkItemCompletion() cannot hang.
                    PendingWorkItems--;
                    Monitor.PulseAll(WorkItemsLock);
                }
            }
        }
        private class WorkItem
        {
            internal Domain Domain { get; private set; }
            internal bool IsExternal { get; private set; }
            internal WorkItem(Domain domain, bool isExternal)
            {
                if (domain == null) throw new ArgumentNullException("domain");
                Domain = domain;
                IsExternal = isExternal;
            }
        }

        // Record cached information about the specified domain and its forest.
        // This member is designed to be run concurrently on multiple threads.
        internal void RecordDomainInfo(Domain domain, bool isExternal, bool keepOnFailure = false)
        {
            Log.TraceMsg("RecordDomainInfo: Enter for domain {0}", domain.Name);

            // The domain's Forest object (disposed along with the domain if it is not cached).
            Forest forest = null;
            try
            {
                // If work item thread receives shutdown, exit INSTANTLY!
                StopWorkItemIfCanceled();

                // Get info we use in later SID lookups...
                String domainFQName = domain.Name;
                // E.g. "corp.example.com" becomes "DC=corp,DC=example,DC=com".
                String domainDN = ToDN(domainFQName);
                forest = domain.Forest;
                String forestFQName = forest.Name;
                String forestDN = ToDN(forestFQName);
                StopWorkItemIfCanceled();

                SecurityIdentifier domainSID = null;

                // The identity in use may not have enough privileges to issue the search request, so we
                // attempt "LDAP://domain/DN" first, followed by a "GC://forest/DN" query.
                Log.TraceMsg("RecordDomainInfo: lookup SID  for domain {0}", domainFQName);
                String queryURL = "LDAP://" + domainFQName + "/" + domainDN;
                domainSID = LookupDomainSID(queryURL);
                StopWorkItemIfCanceled();

                // Try the GLOBAL CATALOG.
                if (domainSID == null)
                {
                    // The domain DN stays the same; only the server changes to the forest's global
                    // catalog.
                    queryURL = "GC://" + forestFQName + "/" + domainDN;
                    domainSID = LookupDomainSID(queryURL);
                    StopWorkItemIfCanceled();
                }

                // Without the domain SID we can't record anything.
                if (domainSID != null)
                {
                    // Look up the domain's NetBIOS name in the forest's Partitions container.
                    String netBIOSName = null;
                    // The Partitions container lives in the forest root's configuration naming
                    // context, hence the forest DN.
                    String netBIOSLookupURL = "LDAP://" + domainFQName + "/CN=Partitions,CN=Configuration," + forestDN;
                    netBIOSName = LookupNetBiosName(netBIOSLookupURL, domainDN);
                    StopWorkItemIfCanceled();

                    // Fall back to the GLOBAL CATALOG.
                    if (netBIOSName == null)
                    {
                        netBIOSLookupURL = "GC://" + forestFQName + "/CN=Partitions,CN=Configuration," + forestDN;
                        netBIOSName = LookupNetBiosName(netBIOSLookupURL, domainDN);
                        StopWorkItemIfCanceled();
                    }

                    Log.TraceMsg("RecordDomainInfo({0}) => NetBIOS({1}), SID({2}), Forest({3})", 
                        domainFQName, netBIOSName, domainSID, forestFQName);

                    // Execute a *minimal* piece of serialized code to update the collection, so that readers
                    // of TrustingDomains are not held up by the (slow) lookups above.
                    lock (TrustingDomains)
                    {
                        DomainInfo existing;
                        TrustingDomains.TryGetValue(domainSID, out existing);

                        // An existing record is only kept if it describes the same domain, forest and trust kind...
                        if (existing != null)
                        {
                            // A SID that now maps to another name, forest or trust kind replaces
                            // the old entry instead of being patched.
                            if (existing.DomainName == domainFQName &&
                                existing.ForestName == forestFQName &&
                                existing.IsExternal == isExternal)
                            {
                                // ...in which case we only update its NetBIOS name (if we found one).
                                if (netBIOSName != null) existing.NetBIOSName = netBIOSName;
                            }
                            else
                            {
                                existing = null;
                            }
                        }

                        // Record within TrustingDomains the new domain and its SID for fast lookup.
                        if (existing == null)
                        {
                            // The new DomainInfo now owns the Domain and Forest; the old entry's
                            // objects are dropped without disposal.
                            TrustingDomains[domainSID] = new DomainInfo(domainSID, domainFQName, domain, netBIOSName, forestFQName,
                                forest, isExternal, !Settings.DisableDomainCaching);
                        }
                        else
                        {
                            // The existing entry is kept, so this fresh Domain and Forest are not
                            // needed.
                            Util.Dispose(domain);
                            Util.Dispose(forest);
                        }
                    }
                }
                else
                {
                    Log.TraceMsg("RecordDomainInfo({0}): SID lookup FAILED", domainFQName);
                    // The cached default domain and its forest stay in use by the default DomainInfo.
                    if (!keepOnFailure)
                    {
                        Util.Dispose(domain);
                        Util.Dispose(forest);
                    }
                }
            }
            catch (Exception ex)
            {
                // Cancellation is expected when the refresh thread has been stopped.
                if (!(ex is OperationCanceledException))
                {
                    Log.TraceMsg("RecordDomainInfo({0}): Error: {1}", domain.Name, GetExceptionInfo(ex));
                }

                // And get rid of the Domain/Forest objects...
                Util.Dispose(domain);
                // Covers cancellation too, so objects from an aborted pass are released; after a
                // successful store no exception reaches here.
                Util.Dispose(forest);
            }
        }

        private SecurityIdentifier LookupDomainSID(string sidUrl)
        {
            SecurityIdentifier result = null;
            try
            {
                Log.TraceMsg("DomainInfoRefresh::LookupDomainSID: sid lookup url {0}", sidUrl);

                // The naming context of the queryURL (e.g. the domain name itself) is a root of the search!
                using (DirectoryEntry entry = new DirectoryEntry(sidUrl))
                {
                    using (DirectorySearcher searcher = new DirectorySearcher(entry))
                    {
                        searcher.PropertiesToLoad.Add("objectSid");
                        SearchResult sr = searcher.FindOne();

                        // FindOne() returns null when nothing matches, and the resulting exception
                        // is caught below, giving a null SID.
                        object objectSid = sr.Properties["objectSid"][0];
                        result = new SecurityIdentifier((Byte[])objectSid, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Cancellation is expected when the refresh thread has been stopped.
                if (!(ex is OperationCanceledException))
                {
                    Log.TraceMsg("LookupDomainSID: Error: {0}", GetExceptionInfo(ex));
                }
            }
            return result;
        }


        private String LookupNetBiosName(string netbiosUrl, string domainDN)
        {
            String result = null;
            try
            {
                Log.TraceMsg("DomainInfoRefresh::LookupNetBiosName: netbios lookup url {0}", netbiosUrl);

                using (DirectoryEntry entry = new DirectoryEntry(netbiosUrl))
                {
                    using (DirectorySearcher searcher = new DirectorySearcher(entry))
                    {
                        // Matches the crossRef whose nCName is the domain's DN.
                        searcher.Filter = "nCName=" + domainDN;

                        searcher.PropertiesToLoad.Add("nETBIOSName");

                        // "It doesn't matter who we find first; they will have the same nETBIOSName attribute..."
                        SearchResult sr = searcher.FindOne();
                        object netBiosName = sr.Properties["nETBIOSName"][0];
                        result = netBiosName.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // For example, if we can't access the Partitions container.
                Log.TraceMsg("LookupNetBiosName: Error getting NetBIOS name: {0}", GetExceptionInfo(ex));
            }
            return result;
        }
        private void StopWorkItemIfCanceled()
        {
            lock (WorkItemsLock)
            {
                if (CancelWorkItems) throw new OperationCanceledException();
            }
        }

        // Wait for all queued refresh tasks to complete.
        private void AwaitWorkItemCompletion()
        {
            lock (WorkItemsLock)
            {
                // Wait for *all* queued work items to check back in.
                while (PendingWorkItems > 0)
                {
                    Monitor.Wait(WorkItemsLock);
                }
            }
        }

        // Wait for a free work-item slot, which is controlled by a configurable limit (to prevent overuse of
        // thread pool threads). The caller must hold WorkItemsLock.
        private void AwaitFreeWorkItemThread()
        {
            // A MaxThreads of zero or less would make this wait forever, since no work item is
            // pending to pulse.
            while (PendingWorkItems >= Settings.MaxThreads)
            {
                Monitor.Wait(WorkItemsLock);
            }

            // PendingWorkItems updated by caller.
        }

        private String ToDN(String name)
        {
            // Each dot-separated label becomes one DC component; an empty name gives just "DC=".
            return "DC=" + String.Join(",DC=", name.Split(new char[] { '.' }));
        }
        private String GetExceptionInfo(Exception ex)
        {
            return ex.GetType().Name + ": " + ex.Message;
        }
    }
}
