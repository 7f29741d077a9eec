namespace Obrotro.DeliveryServices.Security.Claims.Specializations.Helpers
{
    using System.Linq;

    using Obrotro.DeliveryServices.Security.Claims;
    using Obrotro.DeliveryServices.Security.Claims.Interfaces;

    public static class ClaimsPrincipalExtensions
    {
        /// <summary>
        /// Authentication type that marks a gateway basic sign-in; IsSmartCard compares it exactly.
        /// </summary>
        public const string AGBasicAuthenticationMethod = "Obrotro AG Basic";

        /// <summary>
        /// Returns whether IClaimsPrincipal has a federated authentication service claim
        /// </summary>
        /// <param name="claimsPrincipal"></param>
        /// <returns>whether IClaimsPrincipal has a federated authentication service claim or not</returns>
        public static bool IsFas(this IClaimsPrincipal claimsPrincipal)
        {
            return claimsPrincipal.FirstFasServerClaim() != null;
        }

        /// <summary>
        /// Returns whether IClaimsPrincipal is Smart Card based
        /// </summary>
        /// <param name="claimsPrincipal"></param>
        /// <returns>whether IClaim is Smart Card based or not</returns>
        public static bool IsSmartCard(this IClaimsPrincipal claimsPrincipal)
        {
            // A client certificate claim that really holds a certificate means smart card
            // regardless of authentication type.
            var clientCertClaim = claimsPrincipal.FirstHasClientCertificateClaim();
            if (clientCertClaim != null && clientCertClaim.HasClientCertificate())
            {
                return true;
            }

            // we dont want to check for the "SimpleGateway" and "DomainToken" here as they have passwords, so we only check for "AGBasicAuthenticationMethod"
            var hasPasswordClaim = claimsPrincipal.FirstHasPasswordClaim();
            var isHasPassword = hasPasswordClaim != null && hasPasswordClaim.HasPassword();

            // A gateway basic sign-in that brought no password is taken as smart card.
            return claimsPrincipal.AuthenticationType == AGBasicAuthenticationMethod && !isHasPassword;
        }

        /// <summary>
        /// Returns whether IClaimsPrincipal is Pass Through
        /// </summary>
        /// <param name="claimsPrincipal"></param>
        /// <returns>whether IClaim is Pass Through or not</returns>
        public static bool IsPassthrough(this IClaimsPrincipal claimsPrincipal)
        {
            var claims = claimsPrincipal.Claims;

            // Pass-through means a security identifier without a password claim, and not the
            // anonymous principal, which may also carry an identifier.
            return claims.Any(SecurityIdentifierClaim.IsSecurityIdentifierClaim) &&
                !claims.Any(HasPasswordClaim.IsHasPasswordClaim) &&
                !IsAnonymousClaimsPrincipal(claimsPrincipal);
        }

        /// <summary>
        /// Returns whether IClaimsPrinciple is Anonymus or not.
        /// </summary>
        /// <param name="claimsPrincipal"></param>
        /// <returns>Whether IClaimsPrinciple is Anonymus or not</returns>
        private static bool IsAnonymousClaimsPrincipal(IClaimsPrincipal claimsPrincipal)
        {
            // All four checks must hold; the name and type comparisons are exact and
            // case-sensitive.
            return claimsPrincipal != null &&
                !claimsPrincipal.IsAuthenticated &&
               claimsPrincipal.Name == "anonymous" && claimsPrincipal.AuthenticationType == "Anonymous";
        }
    }
}
