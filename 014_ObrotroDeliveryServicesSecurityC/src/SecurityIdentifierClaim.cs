namespace Obrotro.DeliveryServices.Security.Claims.Specializations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    using Obrotro.DeliveryServices.Security.Claims.Interfaces;
    using Obrotro.DeliveryServices.Security.Claims.Specializations.Helpers;

    /// <summary>
    /// The user's security identifier (the value) and those of their groups (property "groupSids", comma separated).
    /// </summary>
    public static class SecurityIdentifierClaim
    {
        public const string ClaimTypeName = "uri:obrotro.deliveryservices.claim.securityIdentifier";
        public const string ValueTypeName = "sid";
        public const string GroupSidsProperty = "groupSids";

        private static readonly Regex SidPattern = new Regex(@"^S-1(-\d+)+$", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

        /// <exception cref="ArgumentException">A security identifier is not one.</exception>
        public static Claim CreateSecurityIdentiferClaim(IClaimsPrincipal claimsPrincipal, string issuerId, string nameClaimIssuer, string sid, string[] groupSids)
        {
            foreach (var value in new[] { sid }.Concat(groupSids ?? new string[0]))
            {
                if (value == null || !SidPattern.IsMatch(value))
                {
                    var ex = new ArgumentException(ClaimsSpecializationsLocaliser.InvalidSID(value), "sid");
                    ClaimsSpecializationsLogger.InvalidSID(value, ex);
                    throw ex;
                }
            }

            return new Claim(claimsPrincipal, ClaimTypeName, sid, ValueTypeName, issuerId, nameClaimIssuer,
                new Dictionary<string, string> { { GroupSidsProperty, string.Join(",", groupSids ?? new string[0]) } });
        }

        public static bool IsSecurityIdentifierClaim(Claim claim)
        {
            return claim != null && string.Equals(claim.ClaimType, ClaimTypeName, StringComparison.Ordinal);
        }

    }

    /// <summary>
    /// Readers of the claims other services add: whether the user signed in with a client certificate, and the
    /// federated authentication server that vouches for the user.
    /// </summary>
    public static class ClaimsSpecializationsExtensions
    {
        public const string HasClientCertificateClaimTypeName = "uri:obrotro.deliveryservices.claim.hasClientCertificate";
        public const string FasServerClaimTypeName = "uri:obrotro.deliveryservices.claim.fasServer";

        public static Claim FirstHasClientCertificateClaim(this IClaimsPrincipal claimsPrincipal)
        {
            return Claim.FindClaims(claimsPrincipal.Claims, HasClientCertificateClaimTypeName).FirstOrDefault();
        }

        /// <summary>Whether the claim is a client certificate claim whose value is true.</summary>
        public static bool HasClientCertificate(this Claim claim)
        {
            return claim != null && string.Equals(claim.ClaimType, HasClientCertificateClaimTypeName, StringComparison.Ordinal)
                && string.Equals(claim.Value, "true", StringComparison.OrdinalIgnoreCase);
        }

        public static Claim FirstFasServerClaim(this IClaimsPrincipal claimsPrincipal)
        {
            return Claim.FindClaims(claimsPrincipal.Claims, FasServerClaimTypeName).FirstOrDefault();
        }
    }
}
