/*
 * Declares the contract for looking up directory objects by security identifier, distinguished
 * name or GUID, along with plain holders for the computer, machine and user data those lookups
 * produce. The two Populate methods take a dictionary keyed by SID and return nothing, so their
 * results come back through the caller's dictionary.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using System.DirectoryServices;
using System.Security.Principal;

#endregion

namespace Obrotro.Fma.Sdk.ActiveDirectory.Interfaces
{
    /// <summary>
    /// Uses public fields, unlike the property-based detail classes below.
    /// </summary>
    public class ComputerAttributes
    {
        public string[] Spns;
        public string Dns;
        public string SamAccountName;
    }

    public class MachineDetails
    {
        public string SamName { get; set; }
        public string DnsName { get; set; }
        public bool PossibleLookupFailure { get; set; }
    }

    public class UserDetails
    {
        public string SamName { get; set; }
        public string CommonName { get; set; }
        public string PrincipalName { get; set; }
        public bool PossibleLookupFailure { get; set; }
    }

    public interface IActiveDirectoryProvider
    {
        ComputerAttributes FindAttributesForComputerSid(SecurityIdentifier computerSid);
        SecurityIdentifier FindThisComputerSid();
        string FindThisComputerDN();
        /// <summary>
        /// The nullable Guid lets this lookup report a missing parent as null.
        /// </summary>
        Guid? FindThisComputerParentOU();
        SecurityIdentifier FindObjectSid(string objectDN);
        string FindObjectGuid(string objectDN);
        string FindObjectDN(string objectGuid);
        string FindObjectCanonicalName(string objectDN);
        string FindParentCanonicalName(SecurityIdentifier objectSid);
        /// <summary>
        /// The three overloads bind by DN, GUID or SID; throwIfNotFound and propertiesToCache
        /// default to false and null, so callers may omit them.
        /// </summary>
        DirectoryEntry BindToObject(string objectDN, bool throwIfNotFound = false, string[] propertiesToCache = null);
        DirectoryEntry BindToObject(Guid objectGuid, bool throwIfNotFound = false, string[] propertiesToCache = null);
        DirectoryEntry BindToObject(SecurityIdentifier objectSid, bool throwIfNotFound = false, string[] propertiesToCache = null);
        void PopulateUserDetails(IDictionary<SecurityIdentifier, UserDetails> userDetailsLookup);
        void PopulateMachineDetails(IDictionary<SecurityIdentifier, MachineDetails> machineDetailsLookup);
        bool GetUserDetails(string name, out SecurityIdentifier sid, out UserDetails userDetails);
        /// <summary>
        /// The bool return and the isUser out parameter are two separate results.
        /// </summary>
        bool IsUserAccount(SecurityIdentifier sid, out bool isUser);
    }
}
