using System.Collections.Generic;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core.Configuration
{
    /// <summary>
    /// When a user may change the password. Allowed is the older name of Anytime.
    /// </summary>
    public enum AllowPasswordChangeValue
    {
        No,
        WhenExpired,
        Anytime,
        Allowed = Anytime
    }

    /// <summary>
    /// When the password expiry warning shows: never, within PasswordExpiryWarningPeriod days of expiry, or when the
    /// domain's policy says so.
    /// </summary>
    public enum PasswordExpiryWarningValue
    {
        No,
        XDaysBeforeExpired,
        WindowsWarningBasedOnGroupPolicy
    }

    /// <summary>
    /// Which account management the service may do for a user.
    /// </summary>
    public class AccountManagementPolicy
    {
        public bool UnlockAccountAllowed { get; set; }

        public bool ResetPasswordAllowed { get; set; }
    }

    /// <summary>
    /// The settings of user name and password sign-in (the section obrotro.deliveryservices/explicit).
    /// </summary>
    public class ExplicitSettings
    {
        public ExplicitSettings()
        {
            this.Domains = new List<string>();
            this.AccountManagementPolicy = new AccountManagementPolicy();
        }

        /// <summary>The name of the IExplicitAuthenticator component that checks the passwords.</summary>
        public string AuthenticatorName { get; set; }

        public string DefaultDomain { get; set; }

        /// <summary>The domains users may sign in to; empty means any.</summary>
        public IList<string> Domains { get; private set; }

        public AllowPasswordChangeValue AllowUserPasswordChange { get; set; }

        public bool AllowZeroLengthPassword { get; set; }

        public PasswordExpiryWarningValue ShowPasswordExpiryWarning { get; set; }

        /// <summary>Days before expiry from which the warning shows (XDaysBeforeExpired).</summary>
        public int PasswordExpiryWarningPeriod { get; set; }

        public bool RequireAccountSIDs { get; set; }

        public AccountManagementPolicy AccountManagementPolicy { get; private set; }
    }
}
