using System.Collections.Generic;
using System.Security.Principal;

namespace Obrotro.DeliveryServices.Security.Claims.Interfaces
{
    /// <summary>
    /// A principal that is its own identity and carries claims.
    /// </summary>
    public interface IClaimsPrincipal : IPrincipal, IIdentity
    {
        IList<Claim> Claims { get; }
    }
}
