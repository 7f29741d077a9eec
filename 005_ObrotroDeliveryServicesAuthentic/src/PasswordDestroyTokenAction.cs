using Obrotro.DeliveryServices.Authentication.Services.Framework.TokenServices;
using Obrotro.DeliveryServices.Security.Claims;
using Obrotro.DeliveryServices.Security.Claims.Specializations;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core
{
    /// <summary>
    /// Locate password and remove it from memory
    /// </summary>
    /// <seealso cref="IDestroyTokenAction" />
    public class PasswordDestroyTokenAction : IDestroyTokenAction
    {
        /// <summary>
        /// Remove the password from memory because it is no longer required.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>True if modified</returns>
        public bool DestroyToken(IToken token)
        {
            // See whether the token has a password.

            if (token.Principal != null
                && token.Principal.Claims != null
                && token.Principal.Claims.Count > 0)
            {
                // Every claim of this type is wiped, not only the first one that GetPassword
                // reads.
                var passwordClaims = Claim.FindClaims(token.Principal.Claims, "uri:obrotro.deliveryservices.claim.hasPassword");

                if (passwordClaims != null && passwordClaims.Count > 0)
                {
                    TraceHelper.Tracer.WriteVerbose("[PasswordDestroyTokenAction.DestroyToken] Deleting passwords held.");

                    foreach (var passwordClaim in passwordClaims)
                    {
                        HasPasswordClaim.DeletePassword(passwordClaim);
                    }

                    // True reports that the token changed; a token with no principal, no claims or
                    // no password claim returns false untouched.
                    return true;
                }
            }

            return false;
        }
    }
}
