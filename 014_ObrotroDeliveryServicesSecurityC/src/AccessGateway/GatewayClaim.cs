namespace Obrotro.DeliveryServices.Security.Claims.Specializations.AccessGateway
{
    using System.Collections.Generic;
    using System.ComponentModel;

    using Obrotro.DeliveryServices.Security.Claims.Interfaces;

    [Localizable(false)]
    public class GatewayClaim : Claim
    {
        public static readonly string ValueTypeName = "string";

        /// <summary>
        /// Claim type compared ordinally in IsGatewayClaim, so its spelling and case must not
        /// change.
        /// </summary>
        public const string ClaimTypeName = "uri:obrotro.deliveryservices.claim.accessGateway";
        /// <summary>
        /// Property keys stored in the claim dictionary; GatewayClaimExtensions reads back by these
        /// same keys, so renaming one loses the stored value.
        /// </summary>
        public static readonly string GatewayHeaderProperty = "gatewayHeader";
        public static readonly string GatewayVipHeaderProperty = "gatewayVipHeader";

        public static readonly string XforwardedForProperty = "xForwardedFor";
        public static readonly string RemoteAddressProperty = "remoteAddress";

        public static readonly string GatewayTrustCertRefHeaderProperty = "gatewayTrustCertHeader";


        /// <summary>
        /// The cluster name becomes the claim Value, which ClusterName later returns.
        /// </summary>
        protected GatewayClaim(IClaimsPrincipal subject, string issuer, string original, string clusterName, IDictionary<string, string> props)
            : base(subject, ClaimTypeName, clusterName, ValueTypeName, issuer, original, props)
        {
        }

        /// <summary>
        /// Builds a gateway claim for a cluster. A null evidence still stores all five keys, each
        /// with a null value, so the lookups find the key and return null.
        /// </summary>
        public static Claim CreateGatewayClaim(
            IClaimsPrincipal subject,
            string issuer,
            string original,
            string clusterName,
            GatewayEvidence evidence)
        {
            // Empty counts as missing; a gateway claim always names its cluster.
            if (string.IsNullOrEmpty(clusterName))
            {
                throw new System.ArgumentNullException("clusterName");
            }

            var hasEvidence = evidence != null;

            return new GatewayClaim(subject, issuer, original, clusterName, new Dictionary<string, string>
                                                                                {
                                                                                    { GatewayHeaderProperty, hasEvidence ? evidence.GatewayHeader : null },
                                                                                    { GatewayVipHeaderProperty, hasEvidence ? evidence.GatewayVipHeader : null },
                                                                                    { XforwardedForProperty, hasEvidence ? evidence.XforwardedForHeader : null },
                                                                                    { RemoteAddressProperty, hasEvidence ? evidence.RemoteServer : null },
                                                                                    { GatewayTrustCertRefHeaderProperty, hasEvidence ? evidence.GatewayTrustCertRefHeader : null }
                                                                                });
        }

        /// <summary>
        /// Returns whether a claim is a gateway claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns> whether claim is a gateway claim. </returns>
        public static bool IsGatewayClaim(Claim claim)
        {
            // These static wrappers accept null and return false or null, unlike the extension
            // methods they call.
            return claim == null ? false : claim.IsGatewayClaim();
        }

        /// <summary>
        /// Return the GatewayEvidence the encoded in the Gateway Claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns>The GatewayEvidence</returns>
        public static GatewayEvidence GatewayEvidence(Claim claim)
        {
            return claim == null ? null : claim.GatewayEvidence();
        }

        /// <summary>
        /// Return the Gateway Header from the claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns>The Gateway Header value. </returns>
        public static string GatewayHeader(Claim claim)
        {
            return claim == null ? null : claim.GatewayHeader();
        }

        /// <summary>
        /// Return the Gateway Vip Header from the claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns>The Gateway Vip Header value. </returns>
        public static string GatewayVipHeader(Claim claim)
        {
            return claim == null ? null : claim.GatewayVipHeader();
        }

        /// <summary>
        /// Return the Trust Cert Ref Header from the claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns>The Gateway Trust Cert Ref value. </returns>
        public static string TrustCertRefHeader(Claim claim)
        {
            return claim == null ? null : claim.GatewayTrustCertRefHeader();
        }

        /// <summary>
        /// Return the X-forwarded-for Header from the claim.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns>The X-forwarded-for value. </returns>
        public static string XforwardedFor(Claim claim)
        {
            return claim == null ? null : claim.XforwardedFor();
        }

        /// <summary>
        /// Return the remote Address shown in the Http request.
        /// </summary>
        /// <param name="claim"></param>
        /// <returns>The Remote Address s shown in the Http Request. </returns>
        public static string RemoteAddress(Claim claim)
        {
            return claim == null ? null : claim.RemoteAddress();
        }

    }
}
