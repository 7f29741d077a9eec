using Obrotro.DeliveryServices.Authentication.Explicit.Core;
using Obrotro.DeliveryServices.Security.Authentication;
using Obrotro.DeliveryServices.Security.Authentication.Configuration;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Authentication.Explicit.Interfaces;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Configuration;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core.Interfaces
{
    /// <summary>
    /// This interface defines the methods that are available in Explicit Logic. 
    /// </summary>
    public interface IExplicit
    {

        /// <summary>
        /// The settings we're using for the explicit logic. 
        /// </summary>
        ExplicitSettings Settings { get; }

        /// <summary>
        /// Method intended to be used by controllers to clear authentication state in between calls. This public
        /// method allows this to be called from webpages that use this automatically.
        /// </summary>
        void ClearState();

        /// <summary>
        /// The authentication settings we're using for the explicit logic. 
        /// </summary>
        AuthenticationSettings AuthenticationSettings { get; }

        /// <summary>
        /// True if the underlying authenticator supports account management.
        /// </summary>
        bool AuthenticatorSupportsAccountManagement { get; }

        /// <summary>
        /// Returns the account management policy.
        /// </summary>
        AccountManagementPolicy AccountManagementPolicy { get; }

        /// <summary>
        /// Returns true if the specified password meets the complexity requirements for the explicit benefit. The 
        /// password settings will be retrived from either password complexity values (if provided) or the combination
        /// of the web.config and machine settings loaded when the authenticator was created.
        /// </summary>
        /// <param name="password">Password to test.</param>
        bool PasswordMeetsComplexity( string password );

        /// <summary>
        /// Authenticate a user with a username, password and domain. Validate that the domain meets domain restrictions.
        /// </summary>
        /// <param name="userName">Username to be authenticated.</param>
        /// <param name="domain">Domain to authenticate into.</param>
        /// <param name="password">Password to authenticate with.</param>
        AuthenticationResult Authenticate( string userName, string domain, string password );

        /// <summary>
        /// Method isused to check and validate user based on domain restrictions. 
        /// </summary>
        /// <param name="UserInfo">user information.</param>
        void PerformDomainRestriction( UserInfo UserInfo );

        /// <summary>
        /// Returns the change password policy for this explicit instance. This is used to determine live behavior.
        /// </summary>
        ChangePasswordPolicy ChangePasswordPolicy { get; }

        /// <summary>
        /// Change a user password, presumably due to an expired password. 
        /// </summary>
        /// <param name="oldPassword">Current password for this user.</param>
        /// <param name="newPassword">New password for this user.</param>
        /// <returns>The result of the password change.</returns>
        ChangePasswordResult ChangeExpiredPassword( string oldPassword, string newPassword );

        /// <summary>
        /// Change the password for a currently logged in user.
        /// </summary>
        /// <param name="principal">The user whose password is to be changed</param>
        /// <param name="oldPassword">Old password for the user</param>
        /// <param name="newPassword">New password for the user</param>
        ChangePasswordResult ChangePassword( IClaimsPrincipal principal, string oldPassword, string newPassword );

        /// <summary>
        /// Change the password for the specified user.
        /// </summary>
        /// <param name="userInfo">user info for the user whose account is to be modified.</param>
        /// <param name="oldPassword">Old password for the user</param>
        /// <param name="newPassword">New password for the user</param>
        ChangePasswordResult ChangePasswordForUser( UserInfo userInfo, string oldPassword, string newPassword );

        /// <summary>
        /// Reset the password for the specified user.
        /// </summary>
        /// <param name="userInfo">user info for the user whose account is to be modified.</param>
        /// <param name="newPassword">The password to set</param>
        ChangePasswordResult ResetPassword( UserInfo userInfo, string newPassword );

        /// <summary>
        /// Unlock the specified user. Not all authentication technologies support this.
        /// </summary>
        /// <param name="userInfo">The user info for the user to unlock.</param>
        /// <returns>The result of the unlock.</returns>
        UnlockAccountResult UnlockAccount( UserInfo userInfo );

        /// <summary>
        /// Gets the expired username.
        /// </summary>
        string ExpiredUser { get; }
    }
}
