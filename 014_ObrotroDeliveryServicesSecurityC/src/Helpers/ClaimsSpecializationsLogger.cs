/*
 * Reports errors for the claims specializations. Each method writes a fixed English line to the
 * shared claims-specializations tracer, then records a message through Logger.LogMessage with its
 * own event id, Category 7, MessageType.Error and a text taken from resources or from
 * ClaimsSpecializationsLocaliser. The trace text is constant English, while the logged text is the
 * resource or localised one. InvalidSID is the only method that passes an exception to LogMessage;
 * all others pass null.
 */
namespace Obrotro.DeliveryServices.Security.Claims.Specializations.Helpers
{
    using System;
    using System.Collections.Generic;

    using Obrotro.DeliveryServices.Diagnostics;
    using Obrotro.DeliveryServices.Logging.Attributes;
    using Obrotro.DeliveryServices.Logging.Common;
    using Obrotro.DeliveryServices.Security.Claims.Specializations.Properties;

    [LoggingConstantsClassAttribute]
    public static class ClaimsSpecializationsLogger
    {
        #region Logging Category
        /// <summary>
        /// Logging Category. 
        /// </summary>
        [LoggingCategoryAttribute("Obrotro Authentication Claims Specializations")]
        public static readonly short Category = 7;
        #endregion

        #region logging constants
        /// <summary>
        /// Each id is used by exactly one method below, so an id in a logged message identifies
        /// which failure was reported.
        /// </summary>
        private const short FailedToFindWalletID = 1;
        private const short PasswordNotDecodedID = 2;
        private const short PasswordNotDecipheredID = 3;
        private const short FailedToStorePasswordID = 4;
        private const short HasPasswordClaimInvalidExpiryFormatID = 5;
        private const short HasPasswordClaimInvalidPropertiesID = 6;
        private const short InvalidSIDFormatID = 7;
        private const short NotDecodedID = 8;
        private const short NotDecipheredID = 9;
        private const short FailedToStoreAuthenticationContextID = 10;
        private const short AuthenticationContextReferenceClaimInvalidExpiryFormatID = 11;
        #endregion

        /// <summary>
        /// Holds the shared tracer that CredentialWalletImpl also writes to, so its traces and
        /// these error lines appear under the same tracer name.
        /// </summary>
        private static readonly Tracer Tracer = ClaimsSpecializationsTracer.Tracer;

        #region FailedToFindWallet
        /// <summary>
        /// CredentialWalletImpl.GetCredentialWallet calls this just before throwing when the
        /// locator returns no wallet.
        /// </summary>
        public static void FailedToFindWallet()
        {
            Tracer.WriteError("Failed to obtain Credential Wallet service from the Service Locator");
            Logger.LogMessage(FailedToFindWalletID, Category, MessageType.Error, null, Resources.FailedToFindWallet);
        }
        #endregion

        #region PasswordNotDecoded
        public static void PasswordNotDecoded()
        {
            Tracer.WriteError("Password retrieved from the Credential Wallet was not decoded");
            Logger.LogMessage(PasswordNotDecodedID, Category, MessageType.Error, null, Resources.PasswordNotDecoded);
        }
        #endregion

        #region NotDecoded
        /// <summary>
        /// The generic NotDecoded and NotDeciphered pair is used by
        /// CredentialWalletImpl.GetAndDecrypt. The Password-prefixed pair is used by GetPassword,
        /// so the logged id also shows which path failed.
        /// </summary>
        public static void NotDecoded()
        {
            Tracer.WriteError("The data retrieved from the Credential Wallet was not decoded");
            Logger.LogMessage(NotDecodedID, Category, MessageType.Error, null, Resources.NotDecoded);
        }
        #endregion

        #region PasswordNotDeciphered
        public static void PasswordNotDeciphered()
        {
            Tracer.WriteError("Password retrieved from the Credential Wallet was not deciphered");
            Logger.LogMessage(PasswordNotDecipheredID, Category, MessageType.Error, null, Resources.PasswordNotDeciphered);
        }
        #endregion

        #region NotDeciphered
        public static void NotDeciphered()
        {
            Tracer.WriteError("The data retrieved from the Credential Wallet was not deciphered");
            Logger.LogMessage(NotDecipheredID, Category, MessageType.Error, null, Resources.NotDeciphered);
        }
        #endregion

        #region FailedToStorePassword
        public static void FailedToStorePassword()
        {
            Tracer.WriteError("Failed to store password in the Credential Wallet.");
            Logger.LogMessage(FailedToStorePasswordID, Category, MessageType.Error, null, Resources.FailedToStorePassword);
        }
        #endregion

        #region FailedToStoreAuthenticationContext
        public static void FailedToStoreAuthenticationContext()
        {
            Tracer.WriteError("Failed to store the authentication context in the Credential Wallet.");
            Logger.LogMessage(FailedToStoreAuthenticationContextID, Category, MessageType.Error, null, Resources.FailedToStoreAuthenticationContext);
        }

        #endregion

        #region HasPasswordClaimInvalidExpiry
        [System.ComponentModel.Localizable(false)]
        public static void HasPasswordClaimInvalidExpiry(string expires)
        {
            // Both the trace line and the localised message get "<unknown>" for a null or empty
            // expiry. The localiser's own check then sees a non-empty value and passes it through
            // unchanged.
            var parameter = string.IsNullOrEmpty(expires) ? "<unknown>" : expires;
            Tracer.WriteError(string.Format("Password expiry: {0} is an invalid DateTime Format.", parameter));
            Logger.LogMessage(HasPasswordClaimInvalidExpiryFormatID,
                              Category,
                              MessageType.Error,
                              null,
                              ClaimsSpecializationsLocaliser.HasPasswordClaimInvalidExpiry(parameter));
        }
        #endregion

        #region AuthenticationContextReferenceClaimInvalidExpiry
        [System.ComponentModel.Localizable(false)]
        public static void AuthenticationContextReferenceClaimInvalidExpiry(string expires)
        {
            // Handles null or empty input the same way as HasPasswordClaimInvalidExpiry, but uses
            // its own event id and resource format.
            var parameter = string.IsNullOrEmpty(expires) ? "<unknown>" : expires;
            Tracer.WriteError(string.Format("Authentication context reference expiry: {0} is an invalid DateTime Format.", parameter));
            Logger.LogMessage(AuthenticationContextReferenceClaimInvalidExpiryFormatID,
                              Category,
                              MessageType.Error,
                              null,
                              ClaimsSpecializationsLocaliser.AuthenticationContextReferenceClaimInvalidExpiry(parameter));
        }

        #endregion

        #region HasPasswordClaimInvalidProperties
        public static void HasPasswordClaimInvalidProperties(IDictionary<string, string> properties)
        {
            // The per-property detail is written only when error tracing is enabled, but the log
            // message at the end is written in every case.
            if (Tracer.TraceError)
            {
                Tracer.WriteError("HasPassword Claim has invalid properties;");

                // Null or empty properties produce one "no properties" line. Otherwise one line is
                // written for each absent required key: wallet reference, key and expiry. Only key
                // presence is checked, so a dictionary with all three keys, even with empty
                // values, traces only the heading.
                if (properties != null && properties.Count > 0)
                {
                    if (!properties.ContainsKey(HasPasswordClaim.WalletReferenceProperty))
                    {
                        Tracer.WriteError("\tClaim has no wallet reference property");
                    }

                    if (!properties.ContainsKey(HasPasswordClaim.KeyProperty))
                    {
                        Tracer.WriteError("\tClaim has no decipher key property");
                    }

                    if (!properties.ContainsKey(HasPasswordClaim.ExpiryProperty))
                    {
                        Tracer.WriteError("\tClaim has no expiry property");
                    }
                }
                else
                {
                    Tracer.WriteError("\tClaim has no properties;");
                }
            }

            Logger.LogMessage(HasPasswordClaimInvalidPropertiesID, Category, MessageType.Error, null, Resources.HasPasswordClaimInvalidProperties);
        }

        #endregion

        #region InvalidSID
        [System.ComponentModel.Localizable(false)]
        public static void InvalidSID(string sid, Exception ex)
        {
            // Example: InvalidSID(null, ex) traces "Security Identifer: <unknown> is invalid." and
            // then ex.ToString(). It then passes ex to LogMessage as the exception argument.
            var parameter = string.IsNullOrEmpty(sid) ? "<unknown>" : sid;
            Tracer.WriteError(string.Format("Security Identifer: {0} is invalid.", parameter));

            if (ex != null)
            {
                Tracer.WriteError(ex.ToString());
            }

            Logger.LogMessage(InvalidSIDFormatID, Category, MessageType.Error, ex, ClaimsSpecializationsLocaliser.InvalidSID(parameter));
        }
        #endregion
    }
}
