using System.Collections.Generic;
using System.Security.Principal;

namespace Obrotro.DeliveryServices.Security.Claims.Interfaces
{
    /// <summary>
    /// Makes the claims principal of a token from an identity and its claims.
    /// </summary>
    public interface IClaimsPrincipalFactory
    {
        IClaimsPrincipal CreatePrincipal(IIdentity identity, IEnumerable<Claim> claims);
    }
}
