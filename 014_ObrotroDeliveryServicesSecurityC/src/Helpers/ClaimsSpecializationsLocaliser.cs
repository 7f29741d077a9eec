/*
 * Builds localized messages from resource format strings. When the given expiry or SID is null or
 * empty, the literal "<unknown>" is put into the format instead. ClaimsSpecializationsLogger
 * passes these strings as its logged message text.
 */
namespace Obrotro.DeliveryServices.Security.Claims.Specializations.Helpers
{
    using ClaimsSpecializationsResources = Obrotro.DeliveryServices.Security.Claims.Specializations.Properties.Resources;

    public static class ClaimsSpecializationsLocaliser
    {
        public static string HasPasswordClaimInvalidExpiry(string expires)
        {
            // Example: HasPasswordClaimInvalidExpiry("") fills the format's placeholder with
            // "<unknown>", while a non-empty value is inserted unchanged.
            var parameter = string.IsNullOrEmpty(expires) ? "<unknown>" : expires;
            return string.Format(ClaimsSpecializationsResources.HasPasswordClaimInvalidExpiryFormat, parameter);
        }

        public static string AuthenticationContextReferenceClaimInvalidExpiry(string expires)
        {            
            var parameter = string.IsNullOrEmpty(expires) ? "<unknown>" : expires;
            return string.Format(ClaimsSpecializationsResources.AuthenticationContextReferenceClaimInvalidExpiryFormat, parameter);
        }

        public static string InvalidSID(string sid)
        {
            var parameter = string.IsNullOrEmpty(sid) ? "<unknown>" : sid;
            return string.Format(ClaimsSpecializationsResources.InvalidSIDFormat, parameter);
        }
    }
}
