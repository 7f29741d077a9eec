using System;
using System.Collections.Generic;
using System.Configuration;
using Obrotro.DeliveryServices.Security.Claims;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;
using Obrotro.Web.DeliveryServicesProxy;

namespace Obrotro.Web.TokenGenerator
{
    /// <summary>
    /// Makes the token by which the site vouches for a user it signed in itself (a Windows user, a smart card user, or
    /// the bearer of a token): the principal's name, authentication type and claims, for the realm, issued and signed
    /// by the site's token service. The token issuing service (the consumer) takes it through the federation protocol.
    /// </summary>
    public static class TokenGenerator
    {
        public static RequestTokenResponse CreateToken(ITokenService tokenService, string realm, string consumer, TimeSpan lifetime, IClaimsPrincipal principal)
        {
            return new PrincipalResponseFactory(tokenService, new RequestToken { ForService = realm, RequestedLifetime = lifetime }, principal).Create();
        }

        private class PrincipalResponseFactory : RequestTokenResponseFactory<RequestTokenResponse>
        {
            private readonly IClaimsPrincipal principal;

            public PrincipalResponseFactory(ITokenService tokenService, RequestToken requestToken, IClaimsPrincipal principal)
                : base(tokenService, requestToken)
            {
                this.principal = principal;
            }

            public override string AuthenticationTypeId
            {
                get { return this.principal.AuthenticationType; }
            }

            protected override string UserIdentity
            {
                get { return this.principal.Name; }
            }

            protected override IEnumerable<Claim> GetClaims()
            {
                return this.principal.Claims;
            }
        }
    }

    /// <summary>The site's token services (its Web.config's serverSettings/authentication/tokenService), by display name.</summary>
    public static class TokenServiceHelper
    {
        public static ITokenService GetTokenServiceByDisplayName(string displayName)
        {
            ITokenService service;
            if (!ConfigLoader.Configuration.GetServerSettings().Authentication.TokenServices.TryGetValue(displayName, out service))
            {
                throw new ConfigurationErrorsException("The site's web.config names no token service \"" + displayName + "\".");
            }

            return service;
        }
    }
}
