using System;
using Obrotro.DeliveryServices.Security.Messages;

namespace Obrotro.DeliveryServicesClients.Authentication.Explicit
{
    /// <summary>
    /// What the sign-in view tells about the user's password, from the credential update entry of the primary token:
    /// whether it can be changed (the entry names an update service), whether its expiry is known, and the whole
    /// days left until then.
    /// </summary>
    public class CredentialUpdateInformation
    {
        public CredentialUpdateInformation(CredentialUpdateInfo update)
        {
            this.IsChangePasswordEnabled = !string.IsNullOrEmpty(update.UpdateServiceUrl);
            this.IsExpiryNotificationEnabled = update.ExpirationTime.HasValue;
            this.TimeRemaining = update.ExpirationTime.HasValue ? Math.Max(0, (int)(update.ExpirationTime.Value - DateTime.UtcNow).TotalDays) : 0;
        }

        public bool IsChangePasswordEnabled { get; private set; }

        public bool IsExpiryNotificationEnabled { get; private set; }

        public int TimeRemaining { get; private set; }
    }

    /// <summary>
    /// Where the user signs off at the identity provider that signed them in (WebLogoffUrl: the primary token's claim
    /// of that type), and the site's own endpoint that sends the browser there.
    /// </summary>
    public class LogoffInformation
    {
        public const string WebLogoffUrlClaimType = "uri:obrotro.deliveryservices.claim.webLogoffUrl";

        public string WebLogoffUrl { get; set; }

        public string RelativeLogoffEndPointUrl { get; set; }

        public bool IsLogoffUrlProvided
        {
            get { return !string.IsNullOrEmpty(this.WebLogoffUrl); }
        }
    }
}
