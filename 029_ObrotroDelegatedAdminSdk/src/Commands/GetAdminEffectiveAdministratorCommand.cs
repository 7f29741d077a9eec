/*
 * Lists the enabled administrators that match a named account directly or through its domain group
 * memberships. Process turns the name into a SID, widens it with LookupUserSids to the user's own
 * SID plus its group SIDs, and passes that list to the service's generic "GetAdministrator" query
 * as a filter variable. On success, each returned administrator's Name is replaced by a translated
 * account name before the results are written to the pipeline one by one.
 */
namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System;
    using System.Collections.Generic;
    using System.DirectoryServices.AccountManagement;
    using System.Linq;
    using System.Management.Automation;
    using System.Security;
    using System.Security.Principal;
    using Obrotro.DelegatedAdmin.Sdk.Cmdlets;

    /// <summary>
    /// The command to get the enabled administrators that apply to an account and the groups it belongs to.
    /// </summary>
    [OutputType(typeof(Administrator))]
    [Cmdlet(VerbsCommon.Get, "AdminEffectiveAdministrator")]
    public class GetAdminEffectiveAdministratorCommand : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the name of the administrator.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public string Name { get; set; }

        protected override ReturnRecord Process()
        {
            string sid = SidHelper.ConvertNameToSid(this.Name);
            var sids = LookupUserSids(sid);
            // ConvertNameToSid returns null when the name cannot be translated, and that is the
            // only case in which LookupUserSids returns null, so this check means the account
            // could not be resolved.
            if (sids == null)
            {
                return ReturnRecord.CreateRecord(ReturnCode.ActiveDirectoryAccountResolutionFailed);
            }

            // The filter text refers to $sids only by name; its value comes from the vars
            // dictionary, so the key there must match this token exactly.
            var whereParams = new Dictionary<string, object>
            {
                { "Filter", "Enabled -eq $true -and Sid -in $sids" }
            };
            var vars = new Dictionary<string, object>
            {
                { "$sids", sids }
            };

            int count;
            object[] objects;
            ReturnRecord ret = Proxy.CommonGet(
                out count,
                out objects, 
                "GetAdministrator", 
                whereParams, 
                vars,
                null,
                0,
                int.MaxValue,
                false);
            if (ret.IsSuccess)
            {
                SidHelper.ConvertAdministratorSidsToNames(objects);
                // Passing true enumerates the array, so each administrator becomes a separate
                // pipeline object rather than one array.
                this.WriteObject(objects, true);
            }

            return ret;
        }

        /// <summary>
        /// Looks up the user and all groups the user belongs to based
        /// on the SID provided.
        /// </summary>
        /// <param name="sid">The sid for which groups need to be retrieved.</param>
        /// <returns>All the sids for the user and the groups the user belongs to.</returns>
        private static string[] LookupUserSids(string sid)
        {
            if (sid == null)
            {
                return null;
            }

            // This single-SID array is the fallback whenever group expansion cannot run, so a
            // lookup still finds administrators defined for the account itself.
            var sidArray = new string[] { sid };
            string upn = ConvertSidToUpn(sid);
            // When no domain user principal is found for the SID, only that SID is searched, and
            // administrators granted through groups are not matched.
            if (upn == null)
            {
                return sidArray;
            }

            try
            {
                // A WindowsIdentity built from the UPN carries the account's token, whose Groups
                // list holds the SIDs of the groups it belongs to; the user SID is added first.
                var windowsIdentity = new WindowsIdentity(upn);
                var result = new List<string>();
                if (windowsIdentity.User != default(SecurityIdentifier))
                {
                    result.Add(windowsIdentity.User.Value);
                }

                if (windowsIdentity.Groups != null)
                {
                    result.AddRange(windowsIdentity.Groups.Select(g => g.Value));
                }

                return result.ToArray();
            }
            catch (SecurityException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }

            // Reached when building the identity raises a security or access exception; the search
            // then covers the account's own SID only.
            return sidArray;
        }

        private static string ConvertSidToUpn(string sid)
        {
            if (sid == null)
            {
                return null;
            }

            var ctx = new PrincipalContext(ContextType.Domain);
            var user = UserPrincipal.FindByIdentity(ctx, IdentityType.Sid, sid);
            if (user == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(user.UserPrincipalName))
            {
                string[] components = user.DistinguishedName.Split(new[] { ",DC=" }, StringSplitOptions.None);
                string domain = components.Length <= 1 ? string.Empty : string.Join(".", components, 1, components.Length - 1);
                return user.SamAccountName + "@" + domain;
            }

            return user.UserPrincipalName;
        }
    }
}
