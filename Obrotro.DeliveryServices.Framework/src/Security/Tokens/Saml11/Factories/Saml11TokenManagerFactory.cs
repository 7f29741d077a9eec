/*
 * Supplies the token format "Saml11" to the shared factory base; the inherited CreateTokenManager
 * then builds a TokenManager that holds this format alongside the settings, claims principal
 * factory and certificate manager passed in.
 */
using Obrotro.DeliveryServices.Security.Certificates.Interfaces;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Tokens.Configuration.Interfaces;

namespace Obrotro.DeliveryServices.Security.Tokens.Saml11.Factories
{
    public class Saml11TokenManagerFactory : TokenManagerFactoryBase
    {
        public Saml11TokenManagerFactory(ITokenManagerSettings settings, IClaimsPrincipalFactory claimsPrincipalFactory, ICertificateManager certificateManager)
            : base(settings, claimsPrincipalFactory, certificateManager)
        {
        }

        protected override string TokenFormat
        {
            get { return "Saml11"; }
        }
    }
}
