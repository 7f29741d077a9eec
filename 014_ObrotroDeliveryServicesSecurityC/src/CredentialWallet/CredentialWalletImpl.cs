/*
 * Stores and fetches encrypted strings in the credential wallet service returned by
 * CredentialWalletLocator. StorePassword creates a fresh symmetric key, encrypts the password and
 * stores the ciphertext's UTF-8 bytes through Store. It hands back the base64 wallet index, the
 * base64 key and the UTC expiry, keyed by HasPasswordClaim property names. GetPassword and
 * GetAndDecrypt take that reference and key back, look up the entry, decode it and decrypt it.
 * Delete and DeletePassword remove an entry by reference. Each operation fetches the wallet again
 * through GetCredentialWallet.
 */
namespace Obrotro.DeliveryServices.Security.Claims.Specializations.CredentialWallet
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;

    using Obrotro.DeliveryServices.CredentialWallet.Configuration;
    using Obrotro.DeliveryServices.CredentialWallet.Contract;
    using Obrotro.DeliveryServices.Diagnostics;
    using Obrotro.DeliveryServices.Security.Claims.Specializations.Helpers;
    using Obrotro.DeliveryServices.Security.Cryptography.Algorithms;

    using ClaimsSpecializationsResources = Obrotro.DeliveryServices.Security.Claims.Specializations.Properties.Resources;

    /// <summary>
    /// The credential wallet implementation class.
    /// </summary>
    [Localizable(false)]
    public static class CredentialWalletImpl
    {
        /// <summary>
        /// The same UTF-8 encoding, without a byte-order-mark preamble, turns ciphertext text into
        /// stored bytes and back, so storing and fetching stay symmetric.
        /// </summary>
        private static readonly UTF8Encoding ENCODING = new UTF8Encoding(false);

        /// <summary>
        /// Stores the encrypted data, with the suggested lifetime into the Credential Wallet.
        /// </summary>
        /// <param name="encryptedData">
        /// The encrypted data to be stored into the Credential Wallet.
        /// </param>
        /// <param name="suggestedLifetime">
        /// The suggested lifetime for the data being stored into the Credential Wallet.
        /// </param>
        /// <returns>
        /// The WalletRecord with the reference to the encrypted data being stored.
        /// </returns>
        public static WalletRecord Store(string encryptedData, TimeSpan suggestedLifetime)
        {
            // The lifetime is only suggested: the returned WalletRecord carries the expiry that
            // StorePassword reports, together with the index of the stored bytes.
            return GetCredentialWallet().Store(ENCODING.GetBytes(encryptedData), suggestedLifetime);
        }

        #region GetAndDecrypt

        /// <summary>
        /// Looks up the entry whose index is the base64-decoded walletReference, decodes its bytes
        /// as UTF-8 and decrypts them with the base64 keyData. A null or empty reference throws
        /// ArgumentNullException. A missing key is traced and rethrown. Empty entry text or a null
        /// decryption result is logged and thrown as CredentialWalletException.
        /// </summary>
        public static string GetAndDecrypt(string walletReference, string keyData, DateTime expires)
        {
            ClaimsSpecializationsTracer.Tracer.WriteInformation(Tracer.FormatSupportMessage("Get decrypted credential wallet entry from the Credential Wallet service."));
            if (string.IsNullOrEmpty(walletReference))
            {
                throw new ArgumentNullException("walletReference");
            }

            var wallet = GetCredentialWallet();

            Entry entry;
            try
            {
                // An invalid base64 reference makes Convert.FromBase64String throw
                // FormatException, which this catch does not handle.
                entry = wallet[new Index(Convert.FromBase64String(walletReference))];
            }
            catch (KeyNotFoundException)
            {
                ClaimsSpecializationsTracer.Tracer.WriteWarning(Tracer.FormatSupportMessage("Failed to retrieve encrypted data from Credential Wallet for index: " + walletReference + ". Check the Obrotro Credential Wallet Windows Service."));
                // A bare throw rethrows the original KeyNotFoundException with its stack trace
                // intact.
                throw;
            }

            var encryptedDataText = ENCODING.GetString(entry.EncryptedPassword);
            if (string.IsNullOrEmpty(encryptedDataText))
            {
                ClaimsSpecializationsLogger.NotDecoded();
                throw new CredentialWalletException(ClaimsSpecializationsResources.NotDecoded);
            }

            // decrypt the return data from credential wallet  
            var decryptedDataText = SymmetricCipher.DecryptString(encryptedDataText, keyData.FromBase64String());
            // DecryptString returning null is treated as a decryption failure.
            if (decryptedDataText == null)
            {
                ClaimsSpecializationsLogger.NotDeciphered();
                throw new CredentialWalletException(ClaimsSpecializationsResources.NotDeciphered);
            }
            ClaimsSpecializationsTracer.Tracer.WriteInformation(Tracer.FormatSupportMessage("Fetched decrypted credential wallet entry from the Credential Wallet service."));            
            return decryptedDataText;
        }

        #endregion

        #region Delete

        /// <summary>
        /// Removes the entry for the base64-decoded reference. Exceptions from the wallet propagate
        /// unchanged, and the success trace is written only after wallet.Delete returns.
        /// </summary>
        public static void Delete(string walletReference)
        {
            if (string.IsNullOrEmpty(walletReference))
            {
                throw new ArgumentNullException("walletReference");
            }

            var wallet = GetCredentialWallet();
            wallet.Delete(new Index(Convert.FromBase64String(walletReference)));
            ClaimsSpecializationsTracer.Tracer.WriteInformation(Tracer.FormatSupportMessage("Successfully deleted credential wallet entry from the Credential Wallet service."));
        }
        #endregion

        #region StorePassword

        /// <summary>
        /// Only null is rejected, so an empty password still goes through encryption. The result
        /// holds exactly three entries that a caller needs later for GetPassword and Delete.
        /// </summary>
        public static Dictionary<string, string> StorePassword(string password, TimeSpan suggestedLifetime)
        {
            ClaimsSpecializationsTracer.Tracer.WriteInformation(Tracer.FormatSupportMessage("Storing password in the Credential Wallet service."));
            if (password == null)
            {
                throw new ArgumentNullException("password");
            }

            // A new key is made on every call, so each stored password has its own key. The key
            // goes back to the caller and is never passed to the wallet.
            var keyData = SymmetricCipher.GenerateNewKeyData();
            var encryptedData = SymmetricCipher.EncryptString(password, keyData, false);

            if (!string.IsNullOrEmpty(encryptedData) && keyData != null && keyData.Length > 0)
            {
                var walletRecord = Store(encryptedData, suggestedLifetime);
                ClaimsSpecializationsTracer.Tracer.WriteInformation(Tracer.FormatSupportMessage("Stored password in the Credential Wallet service."));
                // The "o" format is the ISO 8601 round-trip pattern applied to the UTC expiry, so
                // it parses back exactly. The index bytes and the key are base64 so they can
                // travel as string properties.
                return new Dictionary<string, string>
                           {
                               { HasPasswordClaim.WalletReferenceProperty, Convert.ToBase64String(walletRecord.Index.InnerIndex) },
                               { HasPasswordClaim.KeyProperty, keyData.GetBase64String() },
                               { HasPasswordClaim.ExpiryProperty, walletRecord.Expires.ToUniversalTime().ToString("o") }
                           };
            }
            // Null is returned instead of an exception when encryption yields an empty string or
            // the key data is empty.
            return null;
        }
        #endregion

        #region GetPassword

        /// <summary>
        /// Uses the same lookup as GetAndDecrypt. Here a missing or null entry becomes
        /// PasswordNotFoundException wrapping a KeyNotFoundException, and null EncryptedPassword
        /// bytes count as empty text.
        /// </summary>
        public static string GetPassword(string walletReference, string keyData, DateTime expires)
        {
            ClaimsSpecializationsTracer.Tracer.WriteInformation(Tracer.FormatSupportMessage("Getting password from the Credential Wallet service."));
            if (string.IsNullOrEmpty(walletReference))
            {
                throw new ArgumentNullException("walletReference");
            }

            var wallet = GetCredentialWallet();

            Entry entry;
            try
            {
                entry = wallet[new Index(Convert.FromBase64String(walletReference))];
                // A null entry is sent through the same catch as a missing key, so callers see one
                // exception type for both.
                if (entry == null)
                {
                    throw new KeyNotFoundException();
                }
            }
            catch (KeyNotFoundException exception)
            {
                ClaimsSpecializationsTracer.Tracer.WriteInformation("Failed to retrieve encrypted password from Credential Wallet for index: " + walletReference + ". Check the Obrotro Credential Wallet Windows service.");
                throw new PasswordNotFoundException(ClaimsSpecializationsResources.FailedToRetrievePassword, exception);
            }

            var encryptedPasswordText = entry.EncryptedPassword != null ? ENCODING.GetString(entry.EncryptedPassword) : null;
            if (string.IsNullOrEmpty(encryptedPasswordText))
            {
                ClaimsSpecializationsLogger.PasswordNotDecoded();
                throw new CredentialWalletException(ClaimsSpecializationsResources.PasswordNotDecoded);
            }

            // This catch also receives the CredentialWalletException thrown below for a null
            // result. That case therefore calls PasswordNotDeciphered a second time and reaches
            // the caller as the inner exception of a new CredentialWalletException.
            try
            {
                // decrypt the return credential from credential wallet  
                var decryptedPasswordText = SymmetricCipher.DecryptString(encryptedPasswordText, keyData.FromBase64String());
                if (decryptedPasswordText != null)
                {
                    ClaimsSpecializationsTracer.Tracer.WriteInformation(Tracer.FormatSupportMessage("Fetched password from the Credential Wallet service."));
                    return decryptedPasswordText;
                }

                ClaimsSpecializationsLogger.PasswordNotDeciphered();
                throw new CredentialWalletException(ClaimsSpecializationsResources.PasswordNotDeciphered);
            }
            catch (Exception exception)
            {
                ClaimsSpecializationsTracer.Tracer.WriteError(string.Format("Failed to decypher password from Credential Wallet for index: {0}, due to exception: {1}", walletReference, exception));
                ClaimsSpecializationsLogger.PasswordNotDeciphered();
                throw new CredentialWalletException(ClaimsSpecializationsResources.PasswordNotDeciphered, exception);
            }
        } 

        #endregion

        #region DeletePassword

        /// <summary>
        /// Delegates to Delete, with the same validation and exceptions.
        /// </summary>
        public static void DeletePassword(string walletReference)
        {
            Delete(walletReference);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Reads CredentialWalletLocator.Wallet on every call rather than caching it, so each
        /// operation sees the locator's current value. A null wallet is logged through
        /// FailedToFindWallet and thrown as CredentialWalletException.
        /// </summary>
        private static ICredentialWallet GetCredentialWallet()
        {
            var wallet = CredentialWalletLocator.Wallet;
            if (wallet == null)
            {
                ClaimsSpecializationsLogger.FailedToFindWallet();
                throw new CredentialWalletException(ClaimsSpecializationsResources.FailedToFindWallet);
            }
            return wallet;
        } 
        #endregion

    }
}
