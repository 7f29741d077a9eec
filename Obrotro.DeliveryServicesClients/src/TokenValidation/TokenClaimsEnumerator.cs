using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Security.Claims.Xml;
using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.DeliveryServicesClients.TokenValidation
{
    /// <summary>
    /// The client of the token validation service: posts the token (none to learn the service's challenge) and gets
    /// back the user it stands for, or the service's challenge.
    /// </summary>
    public class TokenClaimsEnumerator
    {
        public Principal GetClaimsPrincipal(string tokenValidationUrl, string token, out ObrotroAuthChallenge challenge)
        {
            string text = XmlServiceRequest.Send("POST", tokenValidationUrl, Principal.ContentType, null, null, token, null, out challenge);
            return challenge == null ? XmlParser<Principal>.Parse(text) : null;
        }
    }
}
