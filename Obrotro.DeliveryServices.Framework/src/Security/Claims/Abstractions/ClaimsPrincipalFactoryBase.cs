/*
 * Wraps an identity and its claims in a new ClaimsPrincipal, which sets every claim's Subject to
 * the new principal.
 */
using System.Collections.Generic;
using System.Security.Principal;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;

namespace Obrotro.DeliveryServices.Security.Claims.Abstractions
{
    public class ClaimsPrincipalFactoryBase : IClaimsPrincipalFactory
    {
        public IClaimsPrincipal CreatePrincipal(IIdentity identity, IEnumerable<Claim> claims)
        {
            return new ClaimsPrincipal(identity, claims);
        }
    }
}
