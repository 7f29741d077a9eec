/*
 * Sets a credential's expiration time on CredentialUpdateInfo, converted to UTC.
 */
using System;

namespace Obrotro.DeliveryServices.Security.Messages.Extensions
{
    public static class CredentialUpdateInfoExtensions
    {
        /// <summary>Sets when the credential expires, in UTC.</summary>
        public static void SetExpirationTime(this CredentialUpdateInfo updateInfo, DateTime expirationTime)
        {
            // Times of Unspecified kind count as local time and are shifted.
            updateInfo.ExpirationTime = expirationTime.ToUniversalTime();
        }
    }
}
