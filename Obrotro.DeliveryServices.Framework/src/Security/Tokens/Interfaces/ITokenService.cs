using System;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Messages;

namespace Obrotro.DeliveryServices.Security.Tokens.Interfaces
{
    /// <summary>
    /// The service that issues and signs the tokens of the authentication services.
    /// </summary>
    public interface ITokenService
    {
        /// <summary>The issuer id written into tokens and claims.</summary>
        string Id { get; }

        /// <summary>The longest lifetime of a token it issues.</summary>
        TimeSpan TokenLifetime { get; }

        /// <summary>Makes the claims principals of the tokens it issues.</summary>
        IClaimsPrincipalFactory ClaimsPrincipalFactory { get; }

        /// <summary>Signs the response as it stands, filling its Signature.</summary>
        void Sign(RequestTokenResponse response);
    }

    /// <summary>An issued token and the principal it carries.</summary>
    public interface IToken
    {
        IClaimsPrincipal Principal { get; }
    }
}
