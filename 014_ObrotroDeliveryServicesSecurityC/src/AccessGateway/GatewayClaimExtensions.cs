namespace Obrotro.DeliveryServices.Security.Claims.Specializations.AccessGateway
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Obrotro.DeliveryServices.Security.Claims.Interfaces;

    public static class GatewayClaimExtensions
    {
        /// <summary>
        /// Returns whether a claim is a gateway claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns> whether claim is a gateway claim. </returns>
        public static bool IsGatewayClaim(this Claim claim)
        {
            // Ordinal, case-sensitive match on the claim type. A null claim throws here, so
            // callers that may hold null go through the GatewayClaim wrappers.
            return String.CompareOrdinal(claim.ClaimType, GatewayClaim.ClaimTypeName) == 0;
        }

        /// <summary>
        /// Returns the cluster name in the claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns> cluster name the claim is bound to.  </returns>
        public static string ClusterName(this Claim claim)
        {
            if (!claim.IsGatewayClaim())
            {
                return null;
            }
            return claim.Value;
        }

        /// <summary>
        /// Returns null for a claim of another type, a missing dictionary or an absent key, so
        /// callers cannot tell those cases apart.
        /// </summary>
        private static string GetClaimProperty(this Claim claim, string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            if (!claim.IsGatewayClaim() || claim.Properties == null ||
                !claim.Properties.ContainsKey(propertyName))
            {
                return null;
            }

            return claim.Properties[propertyName];
        }

        /// <summary>
        /// Return the GatewayEvidence the encoded in the Gateway Claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns>The GatewayEvidence</returns>
        public static GatewayEvidence GatewayEvidence(this Claim claim)
        {
            // Only gateway claims give evidence; the fields copied in may be null even though a
            // new GatewayEvidence starts them empty.
            if (!claim.IsGatewayClaim())
            {
                return null;
            }

            return new GatewayEvidence
                       {
                           GatewayHeader = claim.GatewayHeader(),
                           GatewayVipHeader = claim.GatewayVipHeader(),
                           RemoteServer = claim.RemoteAddress(),
                           XforwardedForHeader = claim.XforwardedFor(),
                           GatewayTrustCertRefHeader = claim.GatewayTrustCertRefHeader()
                       };
        }

        /// <summary>
        /// Return the Gateway Header from the claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns>The Gateway Header value. </returns>
        public static string GatewayHeader(this Claim claim)
        {
            return claim.GetClaimProperty(GatewayClaim.GatewayHeaderProperty);
        }

        /// <summary>
        /// Return the Gateway Vip Header from the claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns>The Gateway Vip Header value. </returns>
        public static string GatewayVipHeader(this Claim claim)
        {
            return claim.GetClaimProperty(GatewayClaim.GatewayVipHeaderProperty);
        }

        /// <summary>
        /// Return the Trust Cert Ref Header from the claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns>The Gateway Trust Cert Ref value. </returns>
        public static string GatewayTrustCertRefHeader(this Claim claim)
        {
            return claim.GetClaimProperty(GatewayClaim.GatewayTrustCertRefHeaderProperty);
        }

        /// <summary>
        /// Return the X-forwarded-for Header from the claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns>The X-forwarded-for value. </returns>
        public static string XforwardedFor(this Claim claim)
        {
            return claim.GetClaimProperty(GatewayClaim.XforwardedForProperty);
        }

        /// <summary>
        /// Return the remote Address shown in the HTTP request.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns>The Remote Address s shown in the Http Request. </returns>
        public static string RemoteAddress(this Claim claim)
        {
            return claim.GetClaimProperty(GatewayClaim.RemoteAddressProperty);
        }

        /// <summary>
        /// Return all the gateway claims in IClaimsPrincipal
        /// </summary>
        /// <param name="claimsPrincipal"></param>
        /// <returns>The Gateway claims list. </returns>
        public static List<Claim> GatewayClaims(this IClaimsPrincipal claimsPrincipal)
        {
            // Matches on the same claim type name that GatewayClaim writes.
            return Claim.FindClaims(claimsPrincipal.Claims, GatewayClaim.ClaimTypeName);
        }

        /// <summary>
        /// Return the first gateway claim from IClaimsPrincipal
        /// </summary>
        /// <returns>gateway claim or null</returns>
        public static Claim FirstGatewayClaim(this Interfaces.IClaimsPrincipal claimsPrincipal)
        {
            return Claim.FindClaims(claimsPrincipal.Claims, GatewayClaim.ClaimTypeName).FirstOrDefault();
        }
    }
}
