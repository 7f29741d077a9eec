namespace Obrotro.DeliveryServices.Security.Claims.Specializations
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using Obrotro.DeliveryServices.Security.Claims.Interfaces;
    using Obrotro.DeliveryServices.Security.Claims.Specializations.CredentialWallet;
    using Obrotro.DeliveryServices.Security.Claims.Specializations.Helpers;

    /// <summary>
    /// Says the user signed in with a password and where it is kept: the password is encrypted into the credential
    /// wallet, and the claim holds the wallet reference, the key and the expiry (see CredentialWalletImpl.StorePassword).
    /// </summary>
    public static class HasPasswordClaim
    {
        public const string ClaimTypeName = "uri:obrotro.deliveryservices.claim.hasPassword";
        public const string ValueTypeName = "bool";
        public const string WalletReferenceProperty = "walletReference";
        public const string KeyProperty = "key";
        public const string ExpiryProperty = "expiry";

        /// <summary>Stores the password in the wallet for the lifetime; null when it could not be stored.</summary>
        public static Claim CreateHasPasswordClaim(IClaimsPrincipal subject, string issuer, string original, string password, TimeSpan lifetime)
        {
            Dictionary<string, string> properties;
            try
            {
                properties = CredentialWalletImpl.StorePassword(password, lifetime);
            }
            catch (CredentialWalletException)
            {
                properties = null;
            }

            if (properties == null)
            {
                ClaimsSpecializationsLogger.FailedToStorePassword();
                return null;
            }

            return new Claim(subject, ClaimTypeName, "true", ValueTypeName, issuer, original, properties);
        }

        public static bool IsHasPasswordClaim(Claim claim)
        {
            return claim != null && string.Equals(claim.ClaimType, ClaimTypeName, StringComparison.Ordinal);
        }

        /// <summary>The password the claim refers to, read back from the wallet.</summary>
        /// <exception cref="ArgumentException">The claim is not a complete password claim.</exception>
        public static string GetPassword(Claim claim)
        {
            DateTime expires = CheckProperties(claim);
            return CredentialWalletImpl.GetPassword(claim.Properties[WalletReferenceProperty], claim.Properties[KeyProperty], expires);
        }

        /// <summary>Removes the password the claim refers to from the wallet.</summary>
        public static void DeletePassword(Claim claim)
        {
            CheckProperties(claim);
            CredentialWalletImpl.DeletePassword(claim.Properties[WalletReferenceProperty]);
        }

        /// <summary>Whether the claim is a password claim holding all three properties.</summary>
        public static bool HasPassword(this Claim claim)
        {
            return IsHasPasswordClaim(claim) && claim.Properties != null
                && claim.Properties.ContainsKey(WalletReferenceProperty) && claim.Properties.ContainsKey(KeyProperty) && claim.Properties.ContainsKey(ExpiryProperty);
        }

        public static Claim FirstHasPasswordClaim(this IClaimsPrincipal claimsPrincipal)
        {
            return Claim.FindClaims(claimsPrincipal.Claims, ClaimTypeName).FirstOrDefault();
        }

        private static DateTime CheckProperties(Claim claim)
        {
            if (!IsHasPasswordClaim(claim))
            {
                throw new ArgumentException("Not a password claim.", "claim");
            }

            if (!claim.HasPassword())
            {
                ClaimsSpecializationsLogger.HasPasswordClaimInvalidProperties(claim.Properties);
                throw new ArgumentException(Properties.Resources.HasPasswordClaimInvalidProperties, "claim");
            }

            DateTime expires;
            string text = claim.Properties[ExpiryProperty];
            if (!DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out expires))
            {
                ClaimsSpecializationsLogger.HasPasswordClaimInvalidExpiry(text);
                throw new ArgumentException(ClaimsSpecializationsLocaliser.HasPasswordClaimInvalidExpiry(text), "claim");
            }

            return expires;
        }
    }
}
