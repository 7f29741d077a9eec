namespace Obrotro.Fma.Sdk.ActiveDirectory
{
    using System;
    using System.Collections.Generic;
    using System.DirectoryServices;
    using System.DirectoryServices.ActiveDirectory;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Security.Principal;
    using System.Security.AccessControl;
    using System.Text;
    using System.Text.RegularExpressions;
    using Obrotro.Fma.Sdk.ActiveDirectory.Interfaces;
    using Obrotro.Fma.Sdk.Utilities;

    public class ActiveDirectoryProvider : IActiveDirectoryProvider
    {
        /// <summary>
        /// The greedy match makes "parent" everything before the last '/' that is not preceded by a
        /// backslash. For example, "dom/Servers/PC01" gives "dom/Servers". In "dom/A\/B" the
        /// escaped slash is skipped, giving "dom". A name with no such '/' does not match.
        /// </summary>
        private static readonly Regex CanonicalParentPattern = new Regex(@"(?<parent>.*[^\\])\/.*$");

        public static IActiveDirectoryProvider CreateInstance()
        {
            return new ActiveDirectoryProvider();
        }

        /// <summary>
        /// Finds the attributes (keywords) associated with the given computer SID
        /// </summary>
        /// <param name="computerSid">SID of the computer object in AD</param>
        /// <returns>Attributes (Spns, Keywords) of the computer</returns>
        public ComputerAttributes FindAttributesForComputerSid(SecurityIdentifier computerSid)
        {
            // This check must stay ahead of the trace call, because that call reads
            // computerSid.Value.
            if (computerSid == null)
            {
                throw new ArgumentNullException("computerSid");
            }

            Log.TraceEntryExit("FindAttributesForComputerSid entry: SID={0}", computerSid.Value);

            // Only these three attributes are loaded. Any attribute read in the operation must
            // also be listed here.
            var computerAttributes = BindAndExecute(
                () =>
                    BindToObject(
                        computerSid,
                        throwIfNotFound: true,
                        propertiesToCache:
                            new[] { Constants.DnsHostName, Constants.SamAccountName, Constants.ServicePrincipalName }),
                adObject =>
                    {
                        // Spns starts empty so callers never receive null for it. DNS and SAM
                        // names are required: if either is absent, ADPropertyNotFoundException is
                        // thrown.
                        ComputerAttributes attrs = new ComputerAttributes()
                            {
                                Spns = new string[] { },
                                Dns = GetADObjectPropertyValue(adObject, Constants.DnsHostName).ToString(),
                                SamAccountName = GetADObjectPropertyValue(adObject, Constants.SamAccountName).ToString(),
                            };
                        var spnRaw = GetADObjectPropertyValue(adObject, Constants.ServicePrincipalName, true);
                        var spnValues = spnRaw is string ? new Object[] { spnRaw } : spnRaw as Object[];
                        if (spnValues != null)
                        {
                            attrs.Spns = spnValues.Select(v => v as string).ToArray();
                        }

                        return attrs;
                    },
                computerSid.Value);

            Log.TraceEntryExit(
                "FindAttributesForComputerSid exit: SID={0}, DNS={1}, SAM={2}",
                computerSid.Value,
                computerAttributes.Dns,
                computerAttributes.SamAccountName);
            return computerAttributes;
        }

        /// <summary>
        /// Finds the SID of the this computer. It doesn't matter if the local computer is a member of AD or not.
        /// </summary>
        /// <returns></returns>
        public SecurityIdentifier FindThisComputerSid()
        {
            // FindThisComputerDN throws rather than returning null, so the SID lookup always
            // receives a DN.
            string targetDN = this.FindThisComputerDN();
            SecurityIdentifier theSid = this.FindObjectSid(targetDN);

            Log.TraceMsg("FindThisComputerSid: DN={0}, SID={1}", targetDN, theSid);

            return theSid;
        }

        /// <summary>
        /// Finds the Distinguished Name of this computer i.e. CN=..,OU=...,DC=...,DC=..
        /// </summary>
        public string FindThisComputerDN()
        {
            string computerDN = UnsafeNativeMethods.ComputerDN;

            if (computerDN == null)
            {
                throw new ADFailedToGetLocalComputerDNException();
            }

            return computerDN;
        }

        /// <summary>
        /// Finds the parent container (if any) that holds this computer.
        /// </summary>
        public Guid? FindThisComputerParentOU()
        {
            string targetDN;

            // default.
            Guid? guid = null;

            // This call throws ADFailedToGetLocalComputerDNException instead of returning null.
            targetDN = FindThisComputerDN();

            if (targetDN != null)
            {
                Log.TraceMsg("FindThisComputerParentOU found DN: {0}", targetDN);

                DirectoryEntry entry = new DirectoryEntry(Constants.LdapPrefix + targetDN);

                // This binds through the serverless LDAP path only, without the fallback chain of
                // BindToADObject. COM errors raised while reading Parent or its Guid leave this
                // method unwrapped.
                if (entry != null && entry.Parent != null)
                {
                    guid = entry.Parent.Guid;

                    Log.TraceMsg("Parent GUID found: {0}", guid.ToString());
                }
            }

            return guid;
        }


        /// <summary>
        /// Finds the SID of the provided AD entity
        /// </summary>
        /// <param name="objectDN">Distinguished name of the object to FindXXX</param>
        /// <returns>SID of provided entity</returns>
        public SecurityIdentifier FindObjectSid(string objectDN)
        {
            Log.TraceEntryExit("FindObjectSid entry: DN={0}", objectDN);

            var theSidObj = BindAndExecute(
                () => BindToObject(objectDN, true, new[] { Constants.SidProperty }),
                o => GetADObjectPropertyValue(o, Constants.SidProperty),
                objectDN);

            // objectSid holds the binary SID, which is parsed from offset 0. A value that is not
            // byte[] becomes null here and is rejected by the constructor.
            var theSid = new SecurityIdentifier(theSidObj as byte[], 0);

            Log.TraceMsg("FindObjectSid exit: DN={0}, SID={1}", objectDN, theSid.Value);

            return theSid;
        }

        /// <summary>
        /// Finds the Guid of the provided AD entity
        /// </summary>
        /// <param name="objectDN">Distinguished name of the object to FindXXX</param>
        /// <returns>Guid of provided entity</returns>
        public string FindObjectGuid(string objectDN)
        {
            Log.TraceEntryExit("FindObjectGuid entry: DN={0}", objectDN);

            // The value is read from DirectoryEntry.Guid and returned in the default "D" format:
            // lowercase, hyphenated, with no braces.
            var guidObj = BindAndExecute(
                () => BindToObject(objectDN, throwIfNotFound: true, propertiesToCache: new[] { Constants.ObjectGuidPropertyName }),
                    o => o.Guid.ToString(),
                objectDN);

            Log.TraceEntryExit("FindObjectGuid exit: DN={0}, Guid={1}", objectDN, guidObj);

            return guidObj;
        }

        /// <summary>
        /// Finds the Distinguished Name of an AD entity given its Guid.
        /// </summary>
        /// <param name="objectGuid"></param>
        /// <returns></returns>
        public string FindObjectDN(string objectGuid)
        {
            Log.TraceEntryExit("FindObjectDN entry: Guid={0}", objectGuid);

            // A malformed or null objectGuid throws inside the binding lambda, so it is traced by
            // BindAndExecute before it propagates.
            var dn = BindAndExecute(
                () => BindToObject(new Guid(objectGuid), throwIfNotFound: true, propertiesToCache: new[] { Constants.DNProperty }),
                    o => GetADObjectPropertyValue(o, Constants.DNProperty).ToString(),
                objectGuid);

            Log.TraceEntryExit("FindObjectDN exit: Guid={0}, DN={1}", objectGuid, dn);

            return dn;
        }

        /// <summary>
        /// Finds the canoncial name of an AD object.
        /// </summary>
        /// <param name="objectDN">Distinguished name of the object to FindXXX</param>
        /// <returns></returns>
        public string FindObjectCanonicalName(string objectDN)
        {
            Log.TraceEntryExit("FindObjectCanonicalName entry: DN={0}", objectDN);

            var cachedName = BindAndExecute(
                () => BindToObject(objectDN, true, new[] { Constants.CanonicalNameProperty }),
                    o => GetADObjectPropertyValue(o, Constants.CanonicalNameProperty).ToString(),
                objectDN);

            Log.TraceEntryExit("FindObjectCanonicalName exit: DN={0}, CanonicalName={1}", objectDN, cachedName);

            return cachedName;
        }

        /// <summary>
        /// Finds the canoncial name of the parent container that holds this computer.
        /// </summary>
        /// <param name="objectSid">The AD object SID</param>
        /// <returns></returns>
        public string FindParentCanonicalName(SecurityIdentifier objectSid)
        {
            Log.TraceEntryExit("FindContainerCanonicalName entry: SID={0}", objectSid.Value);

            string cachedName = BindAndExecute(
                () => BindToObject(objectSid, true, new[] {Constants.CanonicalNameProperty}),
                o => GetADObjectPropertyValue(o, Constants.CanonicalNameProperty).ToString(),
                objectSid.Value);

            // Any exception from matching, such as a null canonical name, is wrapped so callers
            // see a single exception type that carries the cause.
            try
            {
                Match parentMatch = CanonicalParentPattern.Match(cachedName);

                if (parentMatch.Success)
                {
                    string parentName = parentMatch.Groups["parent"].Value;

                    if (!String.IsNullOrEmpty(parentName))
                    {
                        Log.TraceEntryExit("FindContainerCanonicalName exit: SID={0}, CanonicalName=(Object={1}, Parent={2}), ", objectSid.Value, cachedName, parentName );

                        return parentName;
                    }
                }
            }
            catch (Exception reg)
            {
                throw new ADFailedToGetParentCanonicalNameException(
                    objectSid.Value,
                    cachedName,
                    reg);
            }

            // Reached when the pattern found no parent part.
            throw new ADFailedToGetParentCanonicalNameException(
                objectSid.Value,
                cachedName);
       }

        /// <summary>
        /// Returns AD object (zero or one can be returned)
        /// </summary>
        /// <param name="objectDN">distinguishedName</param>
        /// <param name="throwIfNotFound">If true, exeception will be thrown when object cannot be found.</param>
        /// <param name="propertiesToCache">Allows the SDK API to load properties which are not cached by .NET v2/3/3.5</param>
        /// <returns></returns>
        public DirectoryEntry BindToObject(
            string objectDN,
            bool throwIfNotFound = false,
            string[] propertiesToCache = null)
        {
            if (objectDN == null)
            {
                throw new ArgumentNullException("objectDN");
            }

            // A null DN is rejected here. The Guid overload needs no such check because Guid is a
            // value type.
            return BindToADObject(objectDN, throwIfNotFound, propertiesToCache);
        }

        /// <summary>
        /// Returns AD object (zero or one can be returned)
        /// </summary>
        /// <param name="objectGuid">guid of the AD object</param>
        /// <param name="throwIfNotFound">If true, exeception will be thrown when object cannot be found.</param>
        /// <param name="propertiesToCache">Allows the SDK API to load properties which are not cached by .NET v2/3/3.5</param>
        /// <returns></returns>
        public DirectoryEntry BindToObject(
            Guid objectGuid, 
            bool throwIfNotFound = false,
            string[] propertiesToCache = null)
        {       
            // This is the "<GUID=...>" binding form, using the 36-character hyphenated "D" format.
            var guid = "<GUID=" + objectGuid.ToString("D") + ">";

            return BindToADObject(guid, throwIfNotFound, propertiesToCache);
        }

        /// <summary>
        /// Returns AD object (zero or one can be returned)
        /// </summary>
        /// <param name="objectSid">sid of the AD object</param>
        /// <param name="throwIfNotFound">If true, exeception will be thrown when object cannot be found.</param>
        /// <param name="propertiesToCache">Allows the SDK API to load properties which are not cached by .NET v2/3/3.5</param>
        /// <returns></returns>
        public DirectoryEntry BindToObject(
            SecurityIdentifier objectSid, 
            bool throwIfNotFound = false,
            string[] propertiesToCache = null)
        {
            if (objectSid == null)
            {
                throw new ArgumentNullException("objectSid");
            }

            // Only the SID overload passes the SID on, so only SID lookups reach the global
            // catalog stage.
            var sid = "<SID=" + BuildOctetString(objectSid) + ">";

            return BindToADObject(sid, throwIfNotFound, propertiesToCache, objectSid);
        }

        /// <summary>
        /// Get user details (Dns, Sam, Eamil, DN, Serial Number, Display Name ) for the SIDs provided in the user details lookup
        /// .Instrumented for events. 
        /// </summary>
        /// <param name="userDetailsLookup"> userDetailsLookup is a lookup table of SID to user details that have be retrieved and must be inspected by Category
        /// to determine the type of error or success. </param>
        public void PopulateUserDetails(IDictionary<SecurityIdentifier, UserDetails> userDetailsLookup)
        {
            ObjectDetailsProvider.GetUserDetails(userDetailsLookup);
        }

        /// <summary>
        /// Wrapper around .NET calls to get SPNs for the given computer SID
        /// </summary>
        public void PopulateMachineDetails(IDictionary<SecurityIdentifier, MachineDetails> machineDetailsLookup)
        {
            ObjectDetailsProvider.GetMachineDetails(machineDetailsLookup);
        }

        /// <summary>
        /// Wrapper around .NET calls to get user info
        /// </summary>
        public bool GetUserDetails(string name, out SecurityIdentifier sid, out UserDetails userDetails)
        {
            return ObjectDetailsProvider.GetUserDetails(name, out sid, out userDetails);
        }

        /// <summary>
        /// Given a SID determine whether it is user account.
        /// </summary>
        /// <param name="sid">The input SID</param>
        /// <param name="isUser">returned value of whether the object is user. If we failed to retrieve the sid type
        /// then the default value is false</param>
        /// <returns> True on success and false on failure</returns>
        public bool IsUserAccount(SecurityIdentifier sid, out bool isUser)
        {
            return UnsafeNativeMethods.IsUserAccount(sid, out isUser);
        }

        /// <summary>
        /// This method will wrap a IPv6 address in brackets if the address is not already bracketed 
        /// and if the address contains at least two ':', otherwise it will return the original address
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns>An IPv6 address wrapped in brackets or the original address</returns>
        private static string WrapIPv6(string ipAddress)
        {
            char ipv6Key = ':';

            // More than one ':' marks an IPv6 literal, as opposed to "host:port". For example,
            // "a:b:c" becomes "[a:b:c]", while an IPv4 address is returned unchanged. Brackets are
            // needed so the colons are not read as a port separator in the LDAP path. Any '['
            // already present prevents wrapping. A null address throws.
            if (ipAddress.Count(c => c.Equals(ipv6Key)) > 1)
            {
                if (ipAddress.IndexOf('[') == -1)
                {
                    ipAddress = "[" + ipAddress + "]";
                }
            }

            return ipAddress;
        }

        /// <summary>
        /// Returns AD object (zero or one can be returned)
        /// </summary>
        /// <param name="id">Object to return</param>
        /// <param name="throwIfNotFound">If true, exeception will be thrown when object cannot be found.</param>
        /// <param name="sid">SID of the object to bind</param>
        /// <param name="propertiesToCache">Allows the SDK API to load properties which are not cached by .NET 2.0.</param>
        /// <returns></returns>
        private static DirectoryEntry BindToADObject(
            string id,
            bool throwIfNotFound,
            string[] propertiesToCache = null,
            SecurityIdentifier sid = null)
        {
            // propertiesToCache set to null means every attribute is loaded, which the trace shows
            // as "<all>".
            Log.TraceEntryExit(
                "BindToADObject entry: id={0}, throwIfNotFound={1}, propertiesToCache={2}, sid={3}",
                id,
                throwIfNotFound,
                propertiesToCache != null ? string.Join(",", propertiesToCache) : "<all>",
                sid);

            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            DirectoryEntry directoryEntry = null;

            // Bind to local computer cache.
            var path = string.Format(
                CultureInfo.InvariantCulture,
                "{0}{1}",
                Constants.LdapPrefix,
                id);

            // The path names no server, so ADSI picks one for the computer's own domain.
            directoryEntry = TryBindToADObjectPath("default", path, propertiesToCache);

            if (directoryEntry == null)
            {
                // Bind to the domain controller with PDC role.
                Domain computerDomain = null;
                // GetComputerDomain throws when the machine is not domain-joined or the domain
                // cannot be reached. That is swallowed here so the method ends in its normal
                // failure handling.
                try
                {
                    computerDomain = System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain();
                }
                catch (Exception ex)
                {
                    Log.TraceMsg("BindToADObject: GetComputerDomain exception={0}", ex);
                }

                // PdcRoleOwner below, and FindGlobalCatalog later, are not inside a try block.
                // Their exceptions leave this method instead of falling through to the next stage.
                if (computerDomain != null)
                {
                    // Attempt PDC Binding
                    var pdcString = WrapIPv6(computerDomain.PdcRoleOwner.IPAddress);
                    path = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0}{1}/{2}",
                        Constants.LdapPrefix,
                        pdcString,
                        id);

                    directoryEntry = TryBindToADObjectPath("PDC specific", path, propertiesToCache);
                    
                    if (directoryEntry == null)
                    {
                        // Attempt Domain Bind
                        var domainString = computerDomain.Name;
                        // Naming the domain rather than a host lets the locator choose any domain
                        // controller in that domain.
                        path = string.Format(
                            CultureInfo.InvariantCulture,
                            "{0}{1}/{2}",
                            Constants.LdapPrefix,
                            domainString,
                            id);

                        directoryEntry = TryBindToADObjectPath("domain specific", path, propertiesToCache);

                        if (directoryEntry == null && sid != null)
                        {
                            // Attempt to bind to a global catalog domain controller.
                            Forest trusteeForest = DomainInfo.GetForestFromSid(sid);
                            if (trusteeForest != null)
                            {
                                // Only the address string is kept. The global catalog object is
                                // disposed before the bind is attempted.
                                using (GlobalCatalog gc = trusteeForest.FindGlobalCatalog())
                                {
                                    var gcString = WrapIPv6(gc.IPAddress);

                                    path = string.Format(
                                        CultureInfo.InvariantCulture,
                                        "{0}{1}/{2}",
                                        Constants.LdapPrefix,
                                        gcString,
                                        id);
                                }

                                directoryEntry = TryBindToADObjectPath("forest global cache specific", path, propertiesToCache);
                            }
                        }
                    }
                }
            }

            if (directoryEntry != null)
            {             
                Log.TraceEntryExit("BindToADObject exit: succeeded");
            }
            else
            {
                Log.TraceEntryExit("BindToADObject exit: failed");
                // With throwIfNotFound false, the caller gets null. Every BindAndExecute caller
                // here passes true, so its operation never receives null.
                if (throwIfNotFound)
                {
                    throw new ADBindFailureException(id);
                }
            }

            return directoryEntry;
        }

        /// <summary>
        /// Executes BindToADObject using provided path.
        /// </summary>
        /// <param name="traceType">For example, default, specific, fallback.</param>
        /// <param name="path">Path to use for BindToADObject</param>
        /// <param name="propertiesToCache">Property names to load from AD.</param>
        /// <returns>Bound DirectoryEntry or NULL</returns>
        private static DirectoryEntry TryBindToADObjectPath(string traceType, string path, string[] propertiesToCache)
        {
            DirectoryEntry de = null;
            try
            {
                // The constructor does not contact the server. The RefreshCache call below forces
                // the bind, so failures surface inside this try.
                de = new DirectoryEntry(path);

                if (propertiesToCache != null)
                {
                    // Naming the properties also fetches constructed attributes such as
                    // canonicalName, which an unnamed refresh does not return.
                    de.RefreshCache(propertiesToCache);
                }
                else
                {
                    de.RefreshCache();
                }

                Log.TraceMsg(
                    "TryBind succeeded: path={0}, type={1}",
                    path,
                    traceType);
            }
            catch (Exception ex)
            {
                // The exception is only logged. Returning null tells the caller to try the next
                // stage.
                Log.TraceErr(
                    "TryBind failed: path={0}, type={1}: {2}",
                    path,
                    traceType,
                    ex.Message);
                if (de != null)
                {
                    try
                    {
                        // A failure while disposing is ignored so the original bind failure
                        // decides the result.
                        de.Dispose();
                    }
                    catch
                    {
                    }
                    de = null;
                }
            }
            return de;
        }

        private static object GetADObjectPropertyValue(DirectoryEntry adObject, string propertyName, bool allowNullValue = false)
        {
            PropertyValueCollection prop = GetADObjectProperty(adObject, propertyName);
            var value = prop.Value;

            // Even if null properties are allowed to be returned, you
            // should check that prop is not null, since that case will
            // still break (NRE) at prop.Value above.
            if (!allowNullValue && prop == null)
            {
                throw new ADPropertyNullException(adObject.Name, propertyName);
            }

            return value;
        }

        /// <summary>
        /// Retrieves particular property of an AD object
        /// </summary>
        /// <param name="adObject">AD Object to attempt property look up</param>
        /// <param name="propertyName">Name of the property</param>
        /// <returns>Ad object's property value</returns>
        /// <exception cref="ADPropertyNotFoundException">Failed to find specified property</exception>
        private static PropertyValueCollection GetADObjectProperty(DirectoryEntry adObject, string propertyName)
        {
            if (adObject == null)
            {
                throw new ArgumentNullException("adObject");
            }

            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            // An attribute with no value on the object does not appear in the cache, so "empty"
            // and "absent" both throw here.
            if (!adObject.Properties.Contains(propertyName))
            {
                throw new ADPropertyNotFoundException(adObject.Name, propertyName);
            }

            return adObject.Properties[propertyName];
        }

        /// <summary>
        /// Attempts to bind to the AD object and perform an action on that object.
        /// </summary>
        /// <typeparam name="TOpOut">The return type of the purpose function, which is the data returned by this method</typeparam>
        /// <param name="bindingMethod">The mechanism to bind to the AD object</param>
        /// <param name="operation">The method to return data from the object</param>
        /// <param name="objectIdForTracing">Identifier to help when logging</param>
        /// <returns>The data from the AD object</returns>
        private static TOpOut BindAndExecute<TOpOut>(
            Func<DirectoryEntry> bindingMethod,
            Func<DirectoryEntry, TOpOut> operation,
            string objectIdForTracing)
        {
            Log.TraceEntryExit(
                    "BindToADObjectAndExecute entry: objectId={0}",
                    objectIdForTracing);
            try
            {
                // The argument checks sit inside the try so their exceptions are traced as well.
                if (bindingMethod == null)
                {
                    throw new ArgumentNullException("bindingMethod");
                }

                if (operation == null)
                {
                    throw new ArgumentNullException("operation");
                }

                // The entry is disposed once operation returns. operation must copy out plain
                // values and must not return the entry or a lazy sequence over it.
                using (var adObject = bindingMethod())
                {
                    return operation(adObject);
                }
            }
            catch (COMException e)
            {
                Log.TraceMsg("BindToADObjectAndExecute exception: {0}", e);
                // Only COM errors are wrapped, adding the id and HRESULT. Other exceptions are
                // rethrown with "throw;", which keeps their stack trace.
                throw new ADObjectCOMException(objectIdForTracing, e);
            }

            catch (Exception e)
            {
                /* Catch and re-throw so that we trace exceptions before they are caught at the API layer */

                Log.TraceMsg("BindToADObjectAndExecute exception: {0}", e);
                throw;
            }

        }

        /// <summary>
        /// Builds a string (octet) for the SID
        /// </summary>
        /// <param name="theId">SID to use</param>
        /// <returns></returns>
        private static string BuildOctetString(SecurityIdentifier theId)
        {
            // This builds the hex bytes of the binary SID with no separators. For example,
            // S-1-5-32-544 becomes 01020000000000052000000020020000: the revision, the
            // sub-authority count, a six-byte authority, then each sub-authority in little-endian
            // order.
            byte[] buffer = new byte[theId.BinaryLength];
            theId.GetBinaryForm(buffer, 0);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < buffer.Length; i++)
            {
                sb.Append(buffer[i].ToString("X2", CultureInfo.InvariantCulture));
            }

            return sb.ToString();
        }
    }
}
