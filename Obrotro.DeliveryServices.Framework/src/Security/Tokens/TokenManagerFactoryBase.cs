/*
 * Base of the token manager factories. Subclasses name a token format, and CreateTokenManager
 * combines that format with the settings, claims principal factory and certificate manager given
 * to the constructor into a new TokenManager.
 */
using Obrotro.DeliveryServices.Security.Certificates.Interfaces;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Tokens.Configuration.Interfaces;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;

namespace Obrotro.DeliveryServices.Security.Tokens
{
    public abstract class TokenManagerFactoryBase
    {
        protected TokenManagerFactoryBase(ITokenManagerSettings settings, IClaimsPrincipalFactory claimsPrincipalFactory, ICertificateManager certificateManager)
        {
            this.Settings = settings;
            this.ClaimsPrincipalFactory = claimsPrincipalFactory;
            this.CertificateManager = certificateManager;
        }

        public ITokenManagerSettings Settings { get; private set; }

        public IClaimsPrincipalFactory ClaimsPrincipalFactory { get; private set; }

        public ICertificateManager CertificateManager { get; private set; }

        protected abstract string TokenFormat { get; }

        /// <summary>
        /// Each call builds a new TokenManager. TokenFormat is read at call time, so the subclass
        /// override decides the format. The method is virtual, so a subclass can build its manager
        /// another way.
        /// </summary>
        public virtual ITokenManager CreateTokenManager()
        {
            return new TokenManager(this.TokenFormat, this.Settings, this.ClaimsPrincipalFactory, this.CertificateManager);
        }
    }
}
