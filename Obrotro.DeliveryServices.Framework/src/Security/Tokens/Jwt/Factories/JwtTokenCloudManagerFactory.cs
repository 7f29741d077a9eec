using Obrotro.DeliveryServices.Security.Certificates.Interfaces;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.StoreFrontConfiguration.Interfaces;

namespace Obrotro.DeliveryServices.Security.Tokens.Jwt.Factories
{
    /// <summary>
    /// The JWT token manager of a hosted tenant: it takes the cloud customer, an issuer suffix and the audience in
    /// place of the token manager settings.
    /// </summary>
    public class JwtTokenCloudManagerFactory : TokenManagerFactoryBase
    {
        public JwtTokenCloudManagerFactory(IClaimsPrincipalFactory claimsPrincipalFactory, ICertificateManager certificateManager, ICloudCustomer cloudCustomer, string issuerSuffix, string audience)
            : base(null, claimsPrincipalFactory, certificateManager)
        {
            this.CloudCustomer = cloudCustomer;
            this.IssuerSuffix = issuerSuffix;
            this.Audience = audience;
        }

        public ICloudCustomer CloudCustomer { get; private set; }

        public string IssuerSuffix { get; private set; }

        public string Audience { get; private set; }

        protected override string TokenFormat
        {
            get { return "Jwt"; }
        }
    }
}
