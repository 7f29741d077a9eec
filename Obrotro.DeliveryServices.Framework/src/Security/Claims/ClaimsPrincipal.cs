/*
 * Wraps an identity with its own copy of the claims, and answers Name, AuthenticationType and
 * IsAuthenticated from the wrapped identity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;

namespace Obrotro.DeliveryServices.Security.Claims
{
    /// <summary>
    /// An identity with its claims; it is its own identity, so it casts to IIdentity.
    /// </summary>
    public class ClaimsPrincipal : IClaimsPrincipal
    {
        private readonly IIdentity identity;

        public ClaimsPrincipal(IIdentity identity, IEnumerable<Claim> claims)
        {
            this.identity = identity;
            // A null sequence gives an empty list; ToList copies it, so later changes to the
            // caller's collection don't reach Claims.
            this.Claims = (claims ?? Enumerable.Empty<Claim>()).ToList();
            foreach (var claim in this.Claims)
            {
                // Overwrites each claim's Subject, so a claim shared by two principals points at
                // the last one built.
                claim.Subject = this;
            }
        }

        public IList<Claim> Claims { get; private set; }

        public string Name { get { return this.identity.Name; } }

        public string AuthenticationType { get { return this.identity.AuthenticationType; } }

        public bool IsAuthenticated { get { return this.identity.IsAuthenticated; } }

        public IIdentity Identity { get { return this; } }

        public bool IsInRole(string role)
        {
            return false;
        }
    }
}
