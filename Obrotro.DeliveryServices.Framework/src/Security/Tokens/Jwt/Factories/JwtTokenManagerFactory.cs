/*
 * Supplies the token format "Jwt" to the shared factory base, so each token manager it creates
 * carries that format together with the settings, claims principal factory and certificate manager
 * it was given.
 */
using Obrotro.DeliveryServices.Security.Certificates.Interfaces;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Tokens.Configuration.Interfaces;

namespace Obrotro.DeliveryServices.Security.Tokens.Jwt.Factories
{
    public class JwtTokenManagerFactory : TokenManagerFactoryBase
    {
        public JwtTokenManagerFactory(ITokenManagerSettings settings, IClaimsPrincipalFactory claimsPrincipalFactory, ICertificateManager certificateManager)
            : base(settings, claimsPrincipalFactory, certificateManager)
        {
        }

        protected override string TokenFormat
        {
            get { return "Jwt"; }
        }
    }
}
