using System.Collections.Generic;
using System.Web;
using Obrotro.DeliveryServices.Security.Authentication;
using Obrotro.DeliveryServices.Security.Messages;

namespace Obrotro.DeliveryServices.Security.Claims.Interfaces
{
    /// <summary>
    /// Builds the claims of a signed-in user for the token the service issues.
    /// </summary>
    public interface IClaimsFactory
    {
        IEnumerable<Claim> BuildClaims(HttpContextBase httpContext, RequestToken requestToken, AuthenticationResult authenticationResult,
            string issuer, string originalIssuer, IEnumerable<Claim> additionalClaims);
    }

    /// <summary>
    /// A controller that is handed the claims factory by ClaimsFactoryAttribute.
    /// </summary>
    public interface IClaimsFactoryHolder
    {
        IClaimsFactory ClaimsFactory { get; set; }
    }
}
