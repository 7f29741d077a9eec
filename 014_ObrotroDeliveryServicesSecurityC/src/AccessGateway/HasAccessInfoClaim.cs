/*
 * Turns an AccessInfo into a single claim whose value is the fixed string "true" typed "bool"; the
 * gateway details travel only in the property dictionary, so readers look up the keys below rather
 * than the value.
 */
namespace Obrotro.DeliveryServices.Security.Claims.Specializations.AccessGateway
{
    using System.Collections.Generic;

    using Obrotro.DeliveryServices.Security.Claims.Interfaces;

    /// <summary>
    /// The session and access conditions the gateway reported for the user, one property per AccessInfo field
    /// (the access conditions joined by ';').
    /// </summary>
    public static class HasAccessInfoClaim
    {
        public const string ClaimTypeName = "uri:obrotro.deliveryservices.claim.hasAccessInfo";

        public static Claim CreateHasAccessInfoClaim(IClaimsPrincipal subject, string issuer, string original, AccessInfo accessInfo)
        {
            // A null accessInfo is rejected before any field is read, while individual null fields
            // simply go into the dictionary as null values.
            if (accessInfo == null)
            {
                throw new System.ArgumentNullException("accessInfo");
            }

            // AccessConditions is the only list: null stays null, an empty list becomes the empty
            // string, and {"a", "b"} becomes "a;b".
            return new Claim(subject, ClaimTypeName, "true", "bool", issuer, original, new Dictionary<string, string>
            {
                { "sessionId", accessInfo.SessionId },
                { "gatewayName", accessInfo.GatewayName },
                { "gatewayAddress", accessInfo.GatewayAddress },
                { "agUsername", accessInfo.AGUsername },
                { "agDomain", accessInfo.AGDomain },
                { "accessConditions", accessInfo.AccessConditions == null ? null : string.Join(";", accessInfo.AccessConditions) },
                { "accessMode", accessInfo.AccessMode },
                { "farmId", accessInfo.FarmId },
                { "farmName", accessInfo.FarmName },
                { "clientName", accessInfo.ClientName },
                { "clientAddress", accessInfo.ClientAddress },
                { "sslProxyHost", accessInfo.SslProxyHost }
            });
        }
    }
}
