/*
 * Resolves security identifiers to directory details (names for users and groups, names and DNS
 * host names for computers) and resolves a single account name to its SID and details. Callers
 * pass a dictionary whose keys are SIDs with null values, and the batch lookups fill those values
 * in place. The batch lookups first query a global catalog once per containing forest, packing up
 * to 50 SIDs into each LDAP filter. SIDs still null afterwards are queried again per domain
 * through a domain controller, and SIDs whose queries threw are reported back so callers can mark
 * them. Forests, domains and NetBIOS names all come from DomainInfo, which Initialize hands its
 * settings to.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Linq;
using System.Security;
using System.Security.Principal;
using System.Text;
using Obrotro.Fma.Sdk.ActiveDirectory.Interfaces;
using Obrotro.Fma.Sdk.Utilities;

namespace Obrotro.Fma.Sdk.ActiveDirectory
{
    public static class ObjectDetailsProvider
    {
        /// <summary>
        /// Maximum number of objectSID terms ORed into one LDAP filter. For example, 120 SIDs in
        /// one scope give queries of 50, 50 and 20 terms.
        /// </summary>
        private const int BatchSize = 50;
        private const string ObjectSid = "objectSid";
        private const string SamAccountName = "sAMAccountName";
        private const string Dns = "dNSHostName";
        private const string Upn = "userPrincipalName";
        private const string CN = "cn";
        /// <summary>
        /// Both prefixes open an "(&amp;" group that they leave unclosed; BuildSidQuery appends the
        /// SID terms and the closing parenthesis.
        /// </summary>
        private const string ComputerQueryPrefix = "(&(objectCategory=Computer)";
        private const string UserQueryPrefix = "(&(|(objectCategory=Person)(objectCategory=Group))";
        private const string OneUserQuery = "(&(|(objectCategory=Person)(objectCategory=Group))({0}={1}))";
        /// <summary>
        /// Every character listed here must also have a case in EscapeSpecialCharacters, because
        /// that method only rewrites names that contain one of these characters.
        /// </summary>
        private static readonly char[] SpecialCharacters = new[] { '*', '(', ')', '\\', '\0', '/' }; // Refer https://msdn.microsoft.com/en-us/library/windows/desktop/aa746475(v=vs.85).aspx

        /// <summary>
        /// These are the properties read from the Active Directory for the given
        /// machine or user sids.
        /// </summary>
        private static readonly string[] UserProperties = new[] { ObjectSid, SamAccountName, CN, Upn };
        /// <summary>
        /// Attributes loaded for computer SIDs. dNSHostName feeds MachineDetails.DnsName.
        /// </summary>
        private static readonly string[] MachineProperties = new[] { ObjectSid, SamAccountName, Dns };

        /// <summary>
        /// This initializes the domain info settings
        /// </summary>
        /// <param name="settings"></param>
        public static void Initialize(IDomainInfoSettings settings)
        {
            // The lookups in this class resolve every SID, forest and NetBIOS name through
            // DomainInfo, so it needs these settings before any lookup runs.
            DomainInfo.MaintainDomainInfo(settings);
        }

        /// <summary>
        /// Gets user details.
        /// </summary>
        /// <param name="userDetailsBySid">The dictionary of user sid and details to populate to learn about users.</param>
        public static void GetUserDetails(IDictionary<SecurityIdentifier, UserDetails> userDetailsBySid)
        {
            HashSet<SecurityIdentifier> possibleLookupFailures;
            // GetDetailsForSIDs fills the values for SIDs that were found and returns the SIDs
            // whose directory queries threw. SIDs that were queried successfully but not found
            // stay null.
            GetDetailsForSIDs("user/group", userDetailsBySid, UserQueryPrefix, UserProperties, PopulateUserDetails, out possibleLookupFailures);

            foreach (SecurityIdentifier possibleMissedSid in possibleLookupFailures)
            {
                // A SID whose query threw may still have been found in a later phase. Only entries
                // that are still null get the failure marker.
                if (userDetailsBySid[possibleMissedSid] == null)
                {
                    // The placeholder sets only PossibleLookupFailure, which tells callers this
                    // entry differs from a plain "not found" null.
                    userDetailsBySid[possibleMissedSid] = new UserDetails { PossibleLookupFailure = true };
                }
            }
        }

        /// <summary>
        /// Gets the details of a set of machines.
        /// </summary>
        /// <param name="machineDetailsBySid">The dictionary of machine sids and details to populate to learn about the list pf machines.</param>
        public static void GetMachineDetails(IDictionary<SecurityIdentifier, MachineDetails> machineDetailsBySid)
        {
            HashSet<SecurityIdentifier> possibleLookupFailures;
            // Same flow as GetUserDetails, but with the computer filter and attributes, and with
            // PopulateMachineDetails filling the values.
            GetDetailsForSIDs("machine", machineDetailsBySid, ComputerQueryPrefix, MachineProperties, PopulateMachineDetails, out possibleLookupFailures);

            foreach (SecurityIdentifier possibleMissedSid in possibleLookupFailures)
            {
                if (machineDetailsBySid[possibleMissedSid] == null)
                {
                    machineDetailsBySid[possibleMissedSid] = new MachineDetails { PossibleLookupFailure = true };
                }
            }
        }

        /// <summary>
        /// Look up an individual name.
        /// </summary>
        /// <param name="name">The name to look up</param>
        /// <param name="sid">[OUT] The user sid</param>
        /// <param name="userDetails">[OUT] The user details of the sid.</param>
        /// <returns>True if the look up succeeds.</returns>
        public static bool GetUserDetails(string name, out SecurityIdentifier sid, out UserDetails userDetails)
        {
            Log.TraceMsg("GetUserDetails({0}): on demand lookup", name);

            sid = null;
            userDetails = null;
            try
            {
                // First determine what sort of name this is, DOMAIN\user or user@domain.com, and
                // figure out what forest that domain or domain's forest belongs to
                string netBiosName = null;
                // Only the first backslash splits the name, so "D\a\b" gives the NetBIOS name "D"
                // and the user name "a\b".
                int pos = name.IndexOf('\\');
                if (pos >= 0)
                {
                    netBiosName = name.Substring(0, pos);
                    // NetBIOS names are upper-cased before DomainInfo.Get, so "corp\jo" and
                    // "CORP\jo" resolve the same way.
                    netBiosName = netBiosName.ToUpperInvariant();
                    var userName = name.Substring(pos + 1);

                    DomainInfo domain = DomainInfo.Get(netBiosName);
                    // When the NetBIOS name is unknown, no search runs, sid stays null and the
                    // method returns false.
                    if (domain != null)
                    {
                        using (var virtualDomain = domain.GetDomain())
                        {
                            // The domain SID makes GetUser reject matches from other domains,
                            // since sAMAccountName can repeat across domains in one forest.
                            LookupUserByName(domain.Forest, virtualDomain, domain.DomainSid, SamAccountName, userName, out sid, out userDetails);
                        }
                    }
                }
                else if (name.IndexOf('@') >= 0)
                {
                    // For UPNs no domain SID is passed, so GetUser accepts only a single distinct
                    // match and rejects the result when several SIDs match.
                    foreach (var possibleForest in DomainInfo.GetAllForests())
                    {
                        // Search the GCs of a managed forest for the user
                        LookupUserByName(possibleForest, null, null, Upn, name, out sid, out userDetails);
                        // The first forest whose GC returns a match wins. Forests later in the
                        // enumeration are not searched.
                        if (sid != null) break;
                    }

                    // Search external forests until we find our user
                    if (sid == null)
                    {
                        foreach (var possibleExternalForest in DomainInfo.GetAllExternalDomainInfo())
                        {
                            using (var virtualDomain = possibleExternalForest.GetDomain())
                            {
                                // External domains are searched through their DC only, because a
                                // null forest makes LookupUserByName skip the GC step.
                                LookupUserByName(null, virtualDomain, null, Upn, name, out sid, out userDetails);
                            }
                            if (sid != null) break;
                        }
                    }
                }
                else
                {
                    // Look up SAM name in the DC of the default domain
                    using (var virtualDomain = DomainInfo.GetDefaultDomainInfo().GetDomain())
                    {
                        // With no domain SID, two accounts with the same short name in the default
                        // forest make GetUser return false, so the lookup fails rather than
                        // picking one.
                        LookupUserByName(DomainInfo.GetDefaultForest(), virtualDomain, null, SamAccountName, name, out sid, out userDetails);
                    }
                }

                // Success depends on userDetails alone. Its SamName is rewritten below to
                // "NETBIOS\name", or to null when the domain's NetBIOS name cannot be found.
                if (userDetails != null)
                {
                    // If we did not find the SAM name in the input, look it up from the domain of the user sid
                    if (userDetails.SamName != null)
                    {
                        if (netBiosName == null)
                        {
                            // Used for the UPN and bare-name paths, where no NetBIOS name came
                            // from the input. The user's SID is mapped back to its domain.
                            var domainInfo = DomainInfo.Get(sid);
                            if (domainInfo != null)
                            {
                                netBiosName = domainInfo.NetBIOSName;
                            }
                        }

                        if (netBiosName != null)
                        {
                            // For example, the input "corp\jo" with the sAMAccountName "jo" gives
                            // "CORP\jo", because the prefix was upper-cased above.
                            userDetails.SamName = netBiosName + '\\' + userDetails.SamName;
                        }
                        else
                        {
                            // A bare short name is dropped instead of being returned without a
                            // domain, so SamName is either qualified or null.
                            userDetails.SamName = null;
                        }
                    }

                    // Returns true even when SamName was nulled above. The out sid and userDetails
                    // are set only on this path.
                    return true;
                }

                Log.TraceMsg("GetUserDetails({0}): no details found in AD", name);
            }
            catch (Exception e)
            {
                // Any exception from resolution or the searches is logged and turned into a false
                // return. The out parameters keep whatever values the failing step left.
                Log.TraceMsg("ERROR: GetUserDetails({0}) failed: {1}", name, e.Message);
            }

            // Reached when no details were found or an exception was caught.
            return false;
        }

        /// <summary>
        /// Cmputes all forests from sids.
        /// </summary>
        /// <param name="sids">The sids.</param>
        /// <param name="forestsByName">[OUT] The container forests.</param>
        /// <param name="domainInfoBySid">[OUT] The domain info by sid.</param>
        private static void GetAllContainingForests(
            IEnumerable<SecurityIdentifier> sids,
            out IDictionary<string, Forest> forestsByName,
            out IDictionary<SecurityIdentifier, DomainInfo> domainInfoBySid)
        {
            // Groups SIDs by forest name so each forest's global catalog is searched once. SIDs
            // for which DomainInfo has no entry are left out of both maps, are never queried and
            // stay null.
            forestsByName = new Dictionary<string, Forest>();
            domainInfoBySid = new Dictionary<SecurityIdentifier, DomainInfo>();

            foreach (SecurityIdentifier sid in sids)
            {
                DomainInfo domainInfo = DomainInfo.Get(sid);
                if (domainInfo != null)
                {
                    if (!forestsByName.ContainsKey(domainInfo.ForestName))
                    {
                        // When several domains share a forest, the first SID seen supplies the
                        // Forest object for that forest name.
                        forestsByName[domainInfo.ForestName] = domainInfo.Forest;
                    }

                    // This map is later filtered by forest name in BuildSidQueries and supplies
                    // the NetBIOS name when results are populated.
                    domainInfoBySid[sid] = domainInfo;
                }
            }
        }

        /// <summary>
        /// Computes all domains from sids.
        /// </summary>
        /// <param name="sids">The sids.</param>
        /// <param name="domainInfoByName">[OUT] The containing domains.</param>
        /// <param name="domainInfoBySid">[OUT] The domain info by sid.</param>
        private static void GetAllContainingDomains(
            IEnumerable<SecurityIdentifier> sids,
            out IDictionary<string, DomainInfo> domainInfoByName,
            out IDictionary<SecurityIdentifier, DomainInfo> domainInfoBySid)
        {
            // Same as GetAllContainingForests but keyed by domain name, for the domain-controller
            // fallback. It is called only with SIDs that are still unresolved.
            domainInfoByName = new Dictionary<string, DomainInfo>();
            domainInfoBySid = new Dictionary<SecurityIdentifier, DomainInfo>();
            foreach (SecurityIdentifier sid in sids)
            {
                DomainInfo domainInfo = DomainInfo.Get(sid);
                if (domainInfo != null)
                {
                    if (!domainInfoByName.ContainsKey(domainInfo.DomainName))
                    {
                        // The DomainInfo itself is stored, not a Forest, because
                        // LookupPropertiesInAD treats any scope that is not a Forest as a
                        // DomainInfo.
                        domainInfoByName[domainInfo.DomainName] = domainInfo;
                    }

                    domainInfoBySid[sid] = domainInfo;
                }
            }
        }

        /// <summary>
        /// Drives both batch lookups in two phases: a GC search per forest for every SID, then a DC
        /// search per domain for SIDs still null. The populate delegate writes results into
        /// detailsBySid and fills only entries that are still null.
        /// </summary>
        private static void GetDetailsForSIDs<T>(
            string sidType,
            IDictionary<SecurityIdentifier, T> detailsBySid,
            string queryPrefix,
            string[] adProperties,
            Action<IList<SearchResultCollection>, IDictionary<SecurityIdentifier, DomainInfo>, IDictionary<SecurityIdentifier, T>> populateDetails,
            out HashSet<SecurityIdentifier> possibleLookupFailures)
            where T : class
        {
            if (detailsBySid == null)
            {
                throw new ArgumentNullException("detailsBySid");
            }

            // Assigned before the empty check so that callers can always enumerate the set, even
            // for an empty dictionary.
            possibleLookupFailures = new HashSet<SecurityIdentifier>();
            if (detailsBySid.Count == 0)
            {
                return;
            }

            int totalSids = detailsBySid.Count();
            Log.TraceMsg ("GetDetailsForSIDs: looking up details for {0} {1} SIDs", totalSids, sidType);

            IDictionary<string, Forest> containingForests;
            IDictionary<SecurityIdentifier, DomainInfo> domainInfoBySid;
            // Keys with no known domain are missing from domainInfoBySid, so BuildSidQueries never
            // packs them into a query.
            GetAllContainingForests (detailsBySid.Keys, out containingForests, out domainInfoBySid);

            foreach (var entry in containingForests)
            {
                IList<SearchResultCollection> resultsList = null;
                try
                {
                    // Bucket sids so they only get looked up in the appropriate domain
                    resultsList = LookupPropertiesInAD (entry.Key, entry.Value, queryPrefix, domainInfoBySid, adProperties, possibleLookupFailures);
                    populateDetails (resultsList, domainInfoBySid, detailsBySid);
                }
                finally
                {
                    // Results are disposed even when populate throws. Such an exception is not
                    // caught here and leaves the method.
                    DisposeSearchResults (resultsList);
                }
            }

            // If any lookups have failed in GC then assume it is missing in DC due to IZ registry issues.
            // Fallback to old method for such scenarios.
            if (!detailsBySid.Values.Contains (null))
            {
                // Every SID was resolved from a global catalog, so the set of GC-phase failures is
                // returned unchanged.
                return;
            }

            // This query is deferred. It is enumerated again at each use, so after the DC phase
            // below it yields only SIDs that are still null.
            var missingSids = detailsBySid.Keys.Where (sid => detailsBySid[sid] == null);
            Log.TraceMsg ("GetDetailsForSIDs: fallback to DCs for {0} of {1} {2} SIDs", missingSids.Count (), totalSids, sidType);

            IDictionary<string, DomainInfo> containingDomains;
            // domainInfoBySid is replaced by a map of only the missing SIDs, so the DC queries
            // cover nothing that the GC already resolved.
            GetAllContainingDomains (missingSids, out containingDomains, out domainInfoBySid);
            // Kept apart from the GC failure set so that SIDs the DC queried successfully can be
            // told apart from SIDs whose DC query threw.
            var possibleFailures = new HashSet<SecurityIdentifier>();
            foreach (var entry in containingDomains)
            {
                IList<SearchResultCollection> resultsList = null;
                try
                {
                    resultsList = LookupPropertiesInAD (entry.Key, entry.Value, queryPrefix, domainInfoBySid, adProperties, possibleFailures);
                    populateDetails (resultsList, domainInfoBySid, detailsBySid);
                }
                finally
                {
                    DisposeSearchResults (resultsList);
                }
            }

            // Because missingSids is evaluated lazily, actualFailures are SIDs still null after
            // the DC phase whose DC query did not throw, meaning they are really absent.
            var actualFailures = missingSids.Except (possibleFailures);
            // Absent SIDs lose any GC-phase failure mark, and DC-phase failures are added. GC
            // failures later resolved by a DC may remain in the set, but callers mark only entries
            // that are still null.
            possibleLookupFailures.ExceptWith (actualFailures);
            possibleLookupFailures.UnionWith (possibleFailures);
        }

        /// <summary>
        /// Looks up the well known properties from the given forest.
        /// </summary>
        /// <param name="scopeName">The scope name.</param>
        /// <param name="scope">The scope used for searching. Can be domain or forest.</param>
        /// <param name="queryPrefix">The query prefix.</param>
        /// <param name="domainInfoBySid">The domain info by sid.</param>
        /// <param name="adProperties">The ad properties.</param>
        /// <param name="possibleLookupFailures">Receives the sids whose lookup may have failed.</param>
        /// <returns>A list of search results.</returns>
        private static IList<SearchResultCollection> LookupPropertiesInAD (
            string scopeName,
            object scope,
            string queryPrefix,
            IDictionary<SecurityIdentifier, DomainInfo> domainInfoBySid,
            string[] adProperties,
            HashSet<SecurityIdentifier> possibleLookupFailures)
        {
            // Results collected before an exception are still returned, so the caller can populate
            // and dispose them.
            var results = new List<SearchResultCollection>();
            IList<SecurityIdentifier> sids;
            var forest = scope as Forest;
            // scope is either a Forest, which means a global-catalog search, or a DomainInfo,
            // which means a domain-controller search. Any other type throws on the cast inside the
            // try and ends up in the catch.
            bool forestScope = forest != null;

            // Populate a list of well known propertise by querying all the domains in the forest
            IList<string> queries = BuildSidQueries (forestScope, scopeName, queryPrefix, domainInfoBySid, out sids);
            try
            {
                DirectorySearcher ds;
                if (forestScope)
                {
                    using (var gc = forest.FindGlobalCatalog ())
                    {
                        Log.TraceMsg ("LookupPropertiesInAD: Using GC({0})", gc.Name);
                        ds = gc.GetDirectorySearcher ();
                        try
                        {
                            // Every query runs through this one searcher. The searcher is disposed
                            // here, but the returned result collections are owned by the caller.
                            ExecuteADQueries (ds,
                                              adProperties,
                                              queries,
                                              results);
                        }
                        finally
                        {
                            ds.Dispose ();
                        }
                    }
                }
                else
                {
                    // The domain controller comes from the domain object that DomainInfo produces.
                    // Both the domain object and the controller are disposed when the search ends.
                    var domain = (DomainInfo) scope;
                    using (var virtualDomain = domain.GetDomain ())
                    using (DomainController dc = virtualDomain.FindDomainController ())
                    {
                        Log.TraceMsg ("LookupPropertiesInAD: Using DC({0})", dc.Name);
                        ds = dc.GetDirectorySearcher ();
                        try
                        {
                            ExecuteADQueries (ds,
                                              adProperties,
                                              queries,
                                              results);
                        }
                        finally
                        {
                            ds.Dispose ();
                        }
                    }
                }
            }
            catch
            {
                // Well known properties could not be fetched for any reason, eg. problems with IZ registry or
                // not granted privileges. Lets notify the caller so that the fallback mechanism could be triggered.
                possibleLookupFailures.UnionWith (sids);
            }

            return results;
        }

        /// <summary>
        /// Loads only the requested attributes and runs one FindAll per filter, appending each
        /// result collection to results in query order.
        /// </summary>
        private static void ExecuteADQueries(DirectorySearcher ds, string[] adProperties, IList<string> queries, List<SearchResultCollection> results)
        {
            ds.PropertiesToLoad.Clear();
            ds.PropertiesToLoad.AddRange(adProperties);
            foreach (string query in queries)
            {
                // The same searcher is reused, so each filter replaces the previous one before its
                // search.
                ds.Filter = query;
                results.Add(ds.FindAll());
            }
        }

        /// <summary>
        /// Picks the SIDs whose forest name, or domain name when forestScope is false, equals
        /// scopeName. It returns one filter per batch of up to BatchSize SIDs and reports the
        /// picked SIDs through the sids parameter.
        /// </summary>
        private static IList<string> BuildSidQueries(bool forestScope, string scopeName, string queryPrefix,
            IDictionary<SecurityIdentifier, DomainInfo> domainInfoBySid, out IList<SecurityIdentifier> sids)
        {
            var queries = new List<string>();
            var octStrings = new List<string>();
            var builder = new StringBuilder();
            sids = new List<SecurityIdentifier>();

            foreach (var detailBySid in domainInfoBySid)
            {
                // Forest scope matches by forest name and domain scope by domain name, matching
                // the keys of the maps that GetAllContainingForests and GetAllContainingDomains
                // build.
                var scopeKey = forestScope ? detailBySid.Value.ForestName : detailBySid.Value.DomainName;
                if (scopeName != scopeKey)
                {
                    continue;
                }

                // Build query string. BatchSize sids are packed into each query
                octStrings.Add(SidToOctetString(detailBySid.Key, builder));
                if (octStrings.Count >= BatchSize)
                {
                    queries.Add(BuildSidQuery(queryPrefix, octStrings));
                    octStrings.Clear();
                }

                // Every picked SID is recorded, so when the search for the scope fails all of them
                // are marked as possible failures.
                sids.Add(detailBySid.Key);
            }

            // Emits the last, partial batch. When no SID matched the scope, no query is built and
            // no search is run.
            if (octStrings.Count > 0)
            {
                queries.Add(BuildSidQuery(queryPrefix, octStrings));
            }

            return queries;
        }

        /// <summary>
        /// One SID gives "prefix(objectSID=X))". Several SIDs give
        /// "prefix(|(objectSID=X)(objectSID=Y)))", where the inner ")" closes the OR and the last
        /// one closes the "(&amp;" opened by the prefix.
        /// </summary>
        private static string BuildSidQuery(string queryPrefix, IList<string> sidOctetStrings)
        {
            var query = new StringBuilder();
            query.Append(queryPrefix);
            if (sidOctetStrings.Count > 1)
            {
                query.Append("(|");
            }

            foreach (string sidOctetString in sidOctetStrings)
            {
                query.AppendFormat("(objectSID={0})", sidOctetString);
            }

            if (sidOctetStrings.Count > 1)
            {
                query.Append(")");
            }

            query.Append(")");
            return query.ToString();
        }

        /// <summary>
        /// Formats the SID's binary form as the escaped-byte string that LDAP filters accept for
        /// binary attributes. Each byte becomes a backslash plus two uppercase hex digits, so a
        /// byte of value 10 becomes "\0A".
        /// </summary>
        private static string SidToOctetString(SecurityIdentifier sid, StringBuilder octetBuilder)
        {
            var sidBytes = new byte[sid.BinaryLength];
            sid.GetBinaryForm(sidBytes, 0);
            // The builder is shared across calls by BuildSidQueries, so it is emptied before each
            // SID is written.
            octetBuilder.Length = 0;
            foreach (byte sidByte in sidBytes)
            {
                octetBuilder.Append(@"\");
                octetBuilder.Append(sidByte.ToString("X2"));
            }

            return octetBuilder.ToString();
        }

        /// <summary>
        /// Reads the first objectSid value of each result and fills that SID's entry only when it
        /// is still null. A value set by the GC phase is therefore never overwritten by the DC
        /// phase.
        /// </summary>
        private static void PopulateUserDetails (IList <SearchResultCollection> resultsList,
                                                 IDictionary <SecurityIdentifier, DomainInfo> domainInfoBySid,
                                                 IDictionary <SecurityIdentifier, UserDetails> userDetailsBySid)
        {
            foreach (SearchResultCollection results in resultsList)
            {
                foreach (SearchResult result in results)
                {
                    var sidBytes = (byte[]) result.Properties[ObjectSid][0];
                    var sid = new SecurityIdentifier (sidBytes, 0);
                    // The dictionary indexer assumes every returned SID is a key of
                    // userDetailsBySid and of domainInfoBySid.
                    if (userDetailsBySid[sid] == null)
                    {
                        userDetailsBySid[sid] = new UserDetails
                                                {
                                                    SamName = GetSAMName (result, domainInfoBySid[sid]),
                                                    CommonName = GetProperty (result, CN),
                                                    PrincipalName = GetProperty (result, Upn)
                                                };
                    }
                }
            }
        }

        /// <summary>
        /// Same as PopulateUserDetails but builds MachineDetails from sAMAccountName and
        /// dNSHostName.
        /// </summary>
        private static void PopulateMachineDetails (IList <SearchResultCollection> resultsList,
                                                    IDictionary <SecurityIdentifier, DomainInfo> domainInfoBySid,
                                                    IDictionary <SecurityIdentifier, MachineDetails> machineDetailsBySid)
        {
            foreach (SearchResultCollection results in resultsList)
            {
                foreach (SearchResult result in results)
                {
                    var sidBytes = (byte[]) result.Properties[ObjectSid][0];
                    var sid = new SecurityIdentifier (sidBytes, 0);
                    if (machineDetailsBySid[sid] == null)
                    {
                        machineDetailsBySid[sid] = new MachineDetails
                                                {
                                                    SamName = GetSAMName (result, domainInfoBySid[sid]),
                                                    DnsName = GetProperty (result, Dns)
                                                };
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a user by name using the given domain and/or forest
        /// </summary>
        /// <param name="forest">The forest. (Can be null)</param>
        /// <param name="domain">The domain. (Can be null)</param>
        /// <param name="domainSid">The sid of the domain</param>
        /// <param name="propertyName">The active directory property to match the name against</param>
        /// <param name="name">The name to match</param>
        /// <param name="userSid">[OUT] The user sid</param>
        /// <param name="userDetails">[OUT] The user details</param>
        private static void LookupUserByName(Forest forest, VirtualDomain domain, SecurityIdentifier domainSid,
            string propertyName, string name, out SecurityIdentifier userSid, out UserDetails userDetails)
        {
            // Searches the forest's global catalog first and then the domain's controller when
            // nothing was found. Either step is skipped when its argument is null, and each step's
            // exceptions are swallowed and read as "not found".
            userSid = null;
            userDetails = null;

            if (forest != null)
            {
                try
                {
                    using (GlobalCatalog gc = forest.FindGlobalCatalog())
                    {
                        Log.TraceMsg("LookupUserByName({0}): Trying GC({1})", name, gc.Name);

                        var ds = gc.GetDirectorySearcher();
                        try
                        {
                            LookupUserByName(ds, domainSid, propertyName, name, out userSid, out userDetails);
                        }
                        finally
                        {
                            ds.Dispose();
                        }
                    }
                }
                catch
                {
                    // The outputs are reset because the inner lookup could have set userSid before
                    // throwing. Without this reset the DC step would be skipped.
                    userSid = null;
                    userDetails = null;
                }
            }

            // If we didn't find the user in the GC then try the DC
            if (userSid == null && domain != null)
            {
                try
                {
                    using (DomainController dc = domain.FindDomainController())
                    {
                        Log.TraceMsg("LookupUserByName({0}): Trying DC({1})", name, dc.Name);

                        var ds = dc.GetDirectorySearcher();
                        try
                        {
                            LookupUserByName(ds, domainSid, propertyName, name, out userSid, out userDetails);
                        }
                        finally
                        {
                            ds.Dispose();
                        }
                    }
                }
                catch
                {
                    userSid = null;
                    userDetails = null;
                }
            }
        }

        /// <summary>
        /// Searches with a single-object filter on the given attribute and returns details only
        /// when GetUser accepts exactly one SID.
        /// </summary>
        private static void LookupUserByName(DirectorySearcher ds, SecurityIdentifier domainSid,
            string propertyName, string name, out SecurityIdentifier userSid, out UserDetails userDetails)
        {
            userSid = null;
            userDetails = null;

            // The searcher comes fresh from the GC or DC, so the user attributes are added without
            // clearing first.
            ds.PropertiesToLoad.AddRange(UserProperties);

            // escape LDAP special characters https://msdn.microsoft.com/en-us/library/aa746475(v=vs.85).aspx
            name = EscapeSpecialCharacters(name);

            // For example, propertyName "sAMAccountName" and name "jo" give
            // "(&(|(objectCategory=Person)(objectCategory=Group))(sAMAccountName=jo))".
            ds.Filter = string.Format(OneUserQuery, propertyName, name);

            using (var searchResults = ds.FindAll())
            {
                SearchResult searchResult;
                if (GetUser(searchResults, domainSid, out searchResult, out userSid))
                {
                    userDetails = new UserDetails
                    {
                        SamName = GetProperty(searchResult, SamAccountName),
                        PrincipalName = GetProperty(searchResult, Upn),
                        CommonName = GetProperty(searchResult, CN)
                    };
                }
            }
        }

        /// <summary>
        /// Replaces each listed character with a backslash and its two-digit hex code. For example,
        /// "(x)" becomes "\28x\29". Names without any listed character are returned unchanged.
        /// </summary>
        private static string EscapeSpecialCharacters(string name)
        {
            if (name.IndexOfAny(SpecialCharacters) < 0)
            {
                return name;
            }

            var sanitizedName = new StringBuilder();
            foreach (var chr in name)
            {
                switch (chr)
                {
                    case '*':
                        sanitizedName.Append(@"\2a");
                        break;
                    case '(':
                        sanitizedName.Append(@"\28");
                        break;
                    case ')':
                        sanitizedName.Append(@"\29");
                        break;
                    case '\\':
                        sanitizedName.Append(@"\5c");
                        break;
                    case '\0':
                        sanitizedName.Append(@"\00");
                        break;
                    case '/':
                        sanitizedName.Append(@"\2f");
                        break;
                    default:
                        sanitizedName.Append(chr);
                        break;
                }
            }

            return sanitizedName.ToString();
        }

        /// <summary>
        /// Returns "NETBIOS\sam", or null when the domain has no NetBIOS name or the result has no
        /// sAMAccountName.
        /// </summary>
        private static string GetSAMName(SearchResult result, DomainInfo domainInfo)
        {
            string samName = null;
            var netbiosName = domainInfo.NetBIOSName;
            if (netbiosName != null)
            {
                string shortSamName = GetProperty(result, SamAccountName);
                if (shortSamName != null)
                {
                    samName = netbiosName + '\\' + shortSamName;
                }
            }

            return samName;
        }

        /// <summary>
        /// Returns the first value of the attribute as a string, or null when the attribute is
        /// absent or empty. Any further values are ignored.
        /// </summary>
        private static string GetProperty(SearchResult result, string name)
        {
            if (result.Properties[name] == null || result.Properties[name].Count == 0)
            {
                return null;
            }

            return result.Properties[name][0].ToString();
        }

        /// <summary>
        /// Collapses the results by SID and accepts one of them. With a single SID it must belong
        /// to domainSid when domainSid is given. With several SIDs a domainSid is required, and the
        /// first SID in that domain wins.
        /// </summary>
        private static bool GetUser(SearchResultCollection searchResults, SecurityIdentifier domainSid,
            out SearchResult searchResult, out SecurityIdentifier userSid)
        {
            searchResult = null;
            userSid = null;

            var resultsBySid = new Dictionary<SecurityIdentifier, SearchResult>();
            foreach (SearchResult result in searchResults)
            {
                ResultPropertyValueCollection sidProperty = result.Properties[ObjectSid];
                if (sidProperty == null || sidProperty.Count != 1)
                {
                    // A single result with no objectSid, or with several values, rejects the whole
                    // search, even when other results are valid.
                    return false;
                }

                var sid = new SecurityIdentifier((byte[])sidProperty[0], 0);
                // Results with the same SID overwrite each other, so repeated hits for one account
                // count as one match.
                resultsBySid[sid] = result;
            }

            // For short names there could be multiple matches from different domains, so we
            // need to filter by the domain of where this user was loaded from. For UPNs
            // there won't be multiple matches. However, extra paranoia on our part doesn't
            // hurt in this case too...
            if (resultsBySid.Count == 1)
            {
                SecurityIdentifier currentSid = resultsBySid.Keys.First();
                if (domainSid != null && currentSid.AccountDomainSid != domainSid)
                {
                    // The one match belongs to another domain, for example a same-named account
                    // elsewhere in the forest, so it is rejected.
                    return false;
                }

                searchResult = resultsBySid[currentSid];
                userSid = currentSid;
                return true;
            }
            else if (resultsBySid.Count > 1 && domainSid != null)
            {
                foreach (SecurityIdentifier currentSid in resultsBySid.Keys)
                {
                    if (currentSid.AccountDomainSid == domainSid)
                    {
                        searchResult = resultsBySid[currentSid];
                        userSid = currentSid;
                        return true;
                    }
                }
            }

            // Reached with no results, with several SIDs and no domainSid, or with several SIDs
            // none of which is in domainSid.
            return false;
        }

        /// <summary>
        /// Accepts null because the callers dispose in finally blocks, where the results are still
        /// null if the lookup threw.
        /// </summary>
        private static void DisposeSearchResults(IList<SearchResultCollection> resultsList)
        {
            if (resultsList != null)
            {
                foreach (SearchResultCollection results in resultsList)
                {
                    results.Dispose();
                }
            }
        }
    }
}
