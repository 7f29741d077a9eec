namespace Obrotro.DeliveryServices.Security.Claims.Specializations
{
    using System;
    using System.Collections.Generic;
    using System.Web;

    using Obrotro.DeliveryServices.Security.Authentication;
    using Obrotro.DeliveryServices.Security.Claims.Interfaces;
    using Obrotro.DeliveryServices.Security.Messages;

    /// <summary>
    /// The claims of a signed-in user: the security identifiers the authenticator returned, the password (kept in
    /// the credential wallet for the token's lifetime) when the user gave one, then the service's own claims.
    /// </summary>
    public class ClaimsFactory : IClaimsFactory
    {
        public ClaimsFactory(TimeSpan defaultLifetime)
        {
            this.DefaultLifetime = defaultLifetime;
        }

        /// <summary>The token service's lifetime: how long a password is kept when the request token asks for none or for longer.</summary>
        public TimeSpan DefaultLifetime { get; private set; }

        public IEnumerable<Claim> BuildClaims(HttpContextBase httpContext, RequestToken requestToken, AuthenticationResult authenticationResult,
            string issuer, string originalIssuer, IEnumerable<Claim> additionalClaims)
        {
            var claims = new List<Claim>();
            var user = authenticationResult.UserInfo;
            if (user != null && !string.IsNullOrEmpty(user.UserSecurityIdentifier))
            {
                claims.Add(SecurityIdentifierClaim.CreateSecurityIdentiferClaim(null, issuer, originalIssuer, user.UserSecurityIdentifier, user.Groups));
            }

            if (user != null && !string.IsNullOrEmpty(user.Password))
            {
                var lifetime = requestToken != null && requestToken.RequestedLifetime > TimeSpan.Zero && requestToken.RequestedLifetime < this.DefaultLifetime ? requestToken.RequestedLifetime : this.DefaultLifetime;
                claims.Add(HasPasswordClaim.CreateHasPasswordClaim(null, issuer, originalIssuer, user.Password, lifetime));
            }

            if (additionalClaims != null)
            {
                claims.AddRange(additionalClaims);
            }

            return claims;
        }
    }
}
