using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.DeliveryServices.Security.Claims;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;

namespace Obrotro.DeliveryServices.Security.Messages
{
    /// <summary>
    /// Builds the token response of an authentication service: the derived factory names the user, the
    /// authentication method and the claims, and may add extensions; the token service then signs it.
    /// </summary>
    public abstract class RequestTokenResponseFactory<T> where T : RequestTokenResponse, new()
    {
        protected RequestTokenResponseFactory(ITokenService tokenService, RequestToken requestToken)
        {
            if (tokenService == null) throw new ArgumentNullException("tokenService");
            if (requestToken == null) throw new ArgumentNullException("requestToken");
            this.TokenService = tokenService;
            this.RequestToken = requestToken;
        }

        protected ITokenService TokenService { get; private set; }

        protected RequestToken RequestToken { get; private set; }

        public abstract string AuthenticationTypeId { get; }

        protected abstract string UserIdentity { get; }

        protected abstract IEnumerable<Claim> GetClaims();

        /// <summary>Adds extensions to the response before it is signed.</summary>
        protected virtual void AddExtensions(T tokenResponse)
        {
        }

        /// <summary>
        /// The response for the user: its lifetime is the one asked for, up to the token service's own.
        /// </summary>
        public T Create()
        {
            var principal = new ClaimsPrincipal(new IdentityBase(this.UserIdentity, this.AuthenticationTypeId, true), this.GetClaims());
            TimeSpan lifetime = this.RequestToken.RequestedLifetime > TimeSpan.Zero && this.RequestToken.RequestedLifetime < this.TokenService.TokenLifetime
                ? this.RequestToken.RequestedLifetime
                : this.TokenService.TokenLifetime;
            DateTime now = DateTime.UtcNow;

            var response = new T
            {
                Issuer = this.TokenService.Id,
                ForService = this.RequestToken.ForService,
                AuthenticationType = principal.AuthenticationType,
                Subject = principal.Name,
                IssueInstant = now,
                Expires = now + lifetime,
                Claims = principal.Claims.Select(c => new TokenClaim
                {
                    Type = c.ClaimType,
                    Value = c.Value,
                    ValueType = c.ValueType,
                    Issuer = c.Issuer,
                    OriginalIssuer = c.OriginalIssuer,
                    Properties = c.Properties.Select(p => new TokenClaimProperty { Name = p.Key, Value = p.Value }).ToList()
                }).ToList()
            };

            this.AddExtensions(response);
            this.TokenService.Sign(response);
            return response;
        }
    }
}
