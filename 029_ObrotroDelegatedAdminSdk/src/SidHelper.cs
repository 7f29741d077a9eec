namespace Obrotro.DelegatedAdmin.Sdk
{
    using System;
    using System.Linq;
    using System.Security;
    using System.Security.Principal;

    /// <summary>
    /// Utility class that wraps operations on identity SID and name
    /// </summary>
    public static class SidHelper
    {
        /// <summary>
        /// Converts NT account name to SID.
        /// </summary>
        /// <param name="name">The NT account name. It can be an account in format: UserName, Domain\UserName, LocalHost\UserName or NT Authority\UserName</param>
        /// <returns>
        /// The SID of the account if input name is acceptable and translation succeeded; 
        /// Null - if name cannot be opened or cannot be translated to SID
        /// </returns>
        public static string ConvertNameToSid(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            // check if it's already a SID
            if (name.StartsWith("S-", StringComparison.OrdinalIgnoreCase))
            {
                // A string that starts with "S-" but does not parse as a SID falls through to name
                // translation below instead of failing.
                try
                {
                    var sid = new SecurityIdentifier(name);
                    return sid.Value;
                }
                catch (ArgumentException)
                {
                }
            }

            try
            {
                // Translation failures are mapped to null rather than thrown, so callers must
                // treat null as "could not resolve".
                var account = Obrotro.Fma.Sdk.Platform.Abstractions.NTAccountSidFactory.BuildNTAccount(name);
                var sid = account.Translate(typeof(SecurityIdentifier));
                return sid.Value;
            }
            catch (IdentityNotMappedException)
            {
                // Identity not mapped - e.g. missing domain
                return null;
            }
            catch (SecurityException)
            {
                // Identity not found - e.g. user not existing
                return null;
            }
            catch (ArgumentException)
            {
                // Invalid account name format
                return null;
            }
        }
        /// <summary>
        /// Converts a SID string representation to NT account name.
        /// </summary>
        /// <param name="sid">The SID string representation.</param>
        /// <returns>
        /// The NT account name if SID is available and translation succeeded; 
        /// The input SID string - if the SID cannot be translated
        /// </returns>
        public static string ConvertSidToName(string sid)
        {
            // Starting from the input means every failure path returns the SID string unchanged,
            // never null.
            string name = sid;

            try
            {
                var securityIdentifier = Obrotro.Fma.Sdk.Platform.Abstractions.NTAccountSidFactory.BuildSecurityIdentifier(sid);
                var account = securityIdentifier.Translate(typeof(NTAccount));
                if (account.Value != null)
                {
                    name = account.Value;
                    int idx = name.IndexOf('@');
                    if (idx > 0)
                    {
                        name = name.Substring(0, idx);
                    }
                }
            }
            catch (IdentityNotMappedException)
            {
                // Identity not mapped - e.g. unknown SID
            }
            catch (SecurityException)
            {
                // Identity not found - e.g. SID not matching any domain
            }
            catch (ArgumentException)
            {
                // Invalid SID format
            }

            return name;
        }

        /// <summary>
        /// Make sure all administrator references carry both a resolved friendly name or user id.  
        /// This a requirement imposed by DA services: callers may use either of the names or IDs of the administrator
        /// depending on their scenarios, but service will return an error if only one of the names/IDs is passed.
        /// 
        /// It attempts to convert Sid to account name or vice versa but it does not throw in case of a failure.
        /// </summary>
        /// <remarks>
        /// Using UniqueId (caller must know errors of conversion can happen):
        /// <example>
        ///     SdkObjectReference[] refs = new [] {new SdkObjectReference { uniqueId = sid }};
        ///     
        ///     ConvertAdministratorReferences(refs);
        ///     
        ///     //refs[] now has both sid and name in each element
        ///
        /// </example>
        /// Using Name (caller must know errors of conversion can happen):
        /// <example>
        ///     SdkObjectReference[] refs = new [] {new SdkObjectReference { name = DOMAIN\\Account }};
        ///     
        ///     ConvertAdministratorReferences(refs);
        ///     
        ///     //refs[] now has both sid and name in each element
        ///
        /// </example>
        /// </remarks>
        /// <param name="refs">
        /// The administrator references to convert to make sure name and uniqueId are both set. 
        /// Resulting array will have the same references order as the passed in array
        /// </param>
        /// <returns>
        /// <c>true</c> - if all references resolved succesfully; otherwise <c>false</c>
        /// </returns>
        public static bool ConvertAdministratorReferences(SdkObjectReference[] refs)
        {
            // Stays true unless a name fails to resolve to a SID; a SID that fails to resolve to a
            // name still counts as success because the SID string is kept as the name.
            bool result = true;

            foreach (var item in refs)
            {
                // References that already carry both values, or neither, are left untouched.
                if (item.UniqueId == null && item.Name != null)
                {
                    item.UniqueId = ConvertNameToSid(item.Name);
                    if (item.UniqueId == null)
                    {
                        result = false;
                    }
                }
                else if (item.Name == null && item.UniqueId != null)
                {
                    item.Name = ConvertSidToName(item.UniqueId.ToString());
                }
            }

            return result;
        }
        /// <summary>
        /// Converts the SID of each administrator to the administrator name.
        /// </summary>
        /// <param name="objects">The objects.</param>
        public static void ConvertAdministratorSidsToNames(object[] objects)
        {
            // if we have objects, see if we need to convert
            if (objects != null)
            {
                // Non-Administrator entries in the array are skipped, and each matched entry's
                // Name is overwritten even if already set.
                foreach (Administrator admin in objects.OfType<Administrator>())
                {
                    admin.Name = ConvertSidToName(admin.Sid);
                }
            }
        }
    }
}
