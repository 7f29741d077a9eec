/*
 * Holds the format and collaborators that TokenManagerFactoryBase.CreateTokenManager passes in,
 * each set once in the constructor and read-only afterwards.
 */
using Obrotro.DeliveryServices.Security.Certificates.Interfaces;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Tokens.Configuration.Interfaces;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;

namespace Obrotro.DeliveryServices.Security.Tokens
{
    /// <summary>
    /// The token manager a factory makes: the token format and what it works with.
    /// </summary>
    public class TokenManager : ITokenManager
    {
        /// <summary>
        /// No argument is checked. A null settings, as JwtTokenCloudManagerFactory passes to its
        /// base, is stored as it is and is what callers of Settings get back.
        /// </summary>
        public TokenManager(string tokenFormat, ITokenManagerSettings settings, IClaimsPrincipalFactory claimsPrincipalFactory, ICertificateManager certificateManager)
        {
            this.TokenFormat = tokenFormat;
            this.Settings = settings;
            this.ClaimsPrincipalFactory = claimsPrincipalFactory;
            this.CertificateManager = certificateManager;
        }

        /// <summary>
        /// Comes from the creating factory's TokenFormat, which is "Jwt" or "Saml11" for the
        /// factories here.
        /// </summary>
        public string TokenFormat { get; private set; }

        public ITokenManagerSettings Settings { get; private set; }

        public IClaimsPrincipalFactory ClaimsPrincipalFactory { get; private set; }

        public ICertificateManager CertificateManager { get; private set; }
    }
}
