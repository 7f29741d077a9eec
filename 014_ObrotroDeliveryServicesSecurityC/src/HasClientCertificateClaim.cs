namespace Obrotro.DeliveryServices.Security.Claims.Specializations
{
    using System.Web;

    using Obrotro.DeliveryServices.Security.Claims.Interfaces;

    /// <summary>
    /// Whether the user signed in with a client certificate (value "true" or "false"); read back by
    /// ClaimsSpecializationsExtensions.HasClientCertificate.
    /// </summary>
    public static class HasClientCertificateClaim
    {
        public static Claim CreateHasClientCertificateClaim(IClaimsPrincipal subject, string issuer, string originalIssuer, HttpClientCertificate certificate)
        {
            bool present = certificate != null && certificate.IsPresent;
            return new Claim(subject, ClaimsSpecializationsExtensions.HasClientCertificateClaimTypeName, present ? "true" : "false",
                "boolean", issuer, originalIssuer, null);
        }
    }
}
