using System;
using System.Linq;
using System.Security;
using System.Security.Principal;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Exceptions;
using Obrotro.DeliveryServices.Authentication.Explicit.Interfaces;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Security.Authentication;
using Obrotro.DeliveryServices.Security.Authentication.Configuration;
using Obrotro.DeliveryServices.Security.Authentication.Exceptions;
using Obrotro.DeliveryServices.Security.Claims;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Claims.Specializations;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Configuration;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Interfaces;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core
{
    /// <summary>
    /// Business logic for processing explicit authentication requests.
    /// </summary>
    public class ExplicitBL : IExplicit
    {
        /// <summary>
        /// The underlying explicit authenticator.
        /// </summary>
        protected readonly IExplicitAuthenticator Authenticator;

        /// <summary>
        /// Establish the object to handle authentication.
        /// </summary>
        /// <param name="explicitSettings">The configuration for explicit authentication.</param>
        /// <param name="authenticationSettings">The authentication settings</param>
        /// <param name="explicitAuthenticator">An implementation of interface IExplicitAuthenticator.</param>
        public ExplicitBL(ExplicitSettings explicitSettings, AuthenticationSettings authenticationSettings, IExplicitAuthenticator explicitAuthenticator)
        {
            // The authenticator argument is not checked here; a null one passes construction and
            // only fails when Authenticate, ChangePassword, UnlockAccount or ResetPassword reach
            // it.
            if (explicitSettings == null)
            {
                TraceHelper.Tracer.WriteError("ExplicitBase: explicitSettings is null!");
                throw new ArgumentNullException("explicitSettings");
            }

            if (authenticationSettings == null)
            {
                TraceHelper.Tracer.WriteError("ExplicitBase: authenticationSettings is null!");
                throw new ArgumentNullException("authenticationSettings");
            }

            this.Settings = explicitSettings;
            this.AuthenticationSettings = authenticationSettings;
            this.Authenticator = explicitAuthenticator;
            // AccountManagementPolicy is taken straight from the settings, while
            // ChangePasswordPolicy is built from them, so both are fixed for the life of this
            // instance.
            this.AccountManagementPolicy = explicitSettings.AccountManagementPolicy;
            this.ChangePasswordPolicy = new ChangePasswordPolicy(explicitSettings);
        }

        /// <summary>
        /// Keeps track of current expired user credentials. Maintains state for the 
        /// period after the user has failed authentication due to expired password
        /// and before the user has decided to change password or cancel the option.
        /// </summary>
        protected UserInfo ExpiredUserInfo
        {
            // Set only when authentication reports PasswordExpired, and cleared by ClearState, so
            // ChangeExpiredPassword works only between that failed logon and the next Authenticate
            // or successful change.
            get;
            set;
        }

        /// <summary> 
        /// Indicates whether or not the expired user has changed their password already.
        /// </summary>
        protected bool ExpiredPasswordChanged
        {
            // Once set true this is never reset within the instance, so ObtainExpiryInfo stays
            // false for every later Authenticate on the same object.
            get;
            set;
        }

        /// <summary>
        /// Allows access to the underlying settings of the authentication method.
        /// </summary>
        public ExplicitSettings Settings
        {
            get;
            private set;
        }

        /// <summary>
        /// Allows access to the underlying settings of the authentication method.
        /// </summary>
        public AuthenticationSettings AuthenticationSettings
        {
            get;
            private set;
        }

        /// <summary>
        /// Retrieves the account currently failing Explicit Authenticaion because the
        /// password is expired. 
        /// 
        /// Returns <see cref="string.Empty"/> if the state has no expired user.
        /// </summary>
        public virtual string ExpiredUser
        {
            get
            {
                // Callers get an empty string rather than null when no expired logon is pending.
                return (ExpiredUserInfo != null) ? ExpiredUserInfo.UserIdentity : string.Empty;
            }
        }

        /// <summary>
        /// Clears the state of this object. Particularly the ExpiredUserInfo property.
        /// </summary>
        public virtual void ClearState()
        {
            // Only the expired user is cleared; ExpiredPasswordChanged survives, which
            // ChangeExpiredPassword relies on when it sets that flag after calling this.
            ExpiredUserInfo = null;
        }

        /// <summary>
        /// Returns true if the authenticator implementation supports account management.
        /// </summary>
        public bool AuthenticatorSupportsAccountManagement
        {
            get
            {
                // A missing authenticator reads as no account management support instead of
                // throwing.
                return (this.Authenticator != null) ? this.Authenticator.SupportsAccountManagement : false;
            }
        }

        /// <summary>
        /// Gets a policy object which also determines which account management
        /// functionalites are to be performed using this instance. This is a combination
        /// of both limits as defined by the back-end authenticator and policy as defined
        /// by the implementation which utilises the getBL.
        /// </summary>
        public AccountManagementPolicy AccountManagementPolicy
        {
            get;
            private set;
        }

        /// <summary>
        /// Performs a basic password complexity check. At the moment, 
        /// it returns false for an empty password.
        /// </summary>
        /// <param name="password">The password to check against the password complexity policy.</param>
        /// <returns>
        /// True if the given password meets password complexity requirements, false otherwise.
        /// </returns>
        public virtual bool PasswordMeetsComplexity(string password)
        {
            // If we allow "ZeroLengthPasswords", then it doesn't matter if the password is empty or not, and will return true here.
            return password.Length > 0 || this.Settings.AllowZeroLengthPassword;
        }

        #region Authenticate

        /// <summary>
        /// Authenticate user credentials explicitly and return an authentication result.
        /// </summary>
        /// <param name="userName">user input userName for authentication</param>
        /// <param name="domain">user input domain, if any, for authentication</param>
        /// <param name="password">user input password for authentication</param>
        /// <returns>authentication result</returns>
        public virtual AuthenticationResult Authenticate(string userName, string domain, string password)
        {
            // The user name is traced before any validation, so it may be blank or malformed at
            // this point.
            TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage("Performing explicit authentication for \'" + userName + "\'."));

            AuthenticationResult result;
            UserInfo userInfo = null;

            try
            {
                // Each time we are asked to authenticate, we 
                // must flush out our current state.

                ClearState();

                // Need to provide the user info including the identity to the password expiry warning.
                userInfo = UserInfo.Parse(userName, domain, DefaultDomain, password, false);

                // Get authentication results (otherwise exception is thrown).

                PerformDomainRestriction(userInfo);
                // The domain check runs before the complexity check, so a disallowed domain is
                // reported as InvalidDomain even when the password is also empty.
                PerformPasswordComplexityCheck(userInfo);

                // The raw back-end result is filtered through ProcessAuthenticationResult before
                // anything else reads it, so the status tested below is already the
                // policy-adjusted one.
                AuthenticationResult authenticationResult = ProcessAuthenticationResult(Authenticator.Authenticate(userInfo, ObtainExpiryInfo));

                // When HideAccountErrors is on, a PasswordExpired status from the back end is
                // replaced by Unknown, so no expired state is stored; only a
                // PasswordExpiredChangeProhibited mapped to PasswordExpired by the change policy
                // escapes that masking.
                if (authenticationResult.AuthenticationStatus == AuthenticationStatus.PasswordExpired)
                    ExpiredUserInfo = authenticationResult.UserInfo;

                if (authenticationResult.IsSuccess())
                {
                    TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage(string.Format("Explicit authentication completed for \'{0}\' , the status being reported is: \'{1}\'", authenticationResult.UserInfo?.Username, authenticationResult.AuthenticationStatus)));
                }
                else
                {
                    TraceHelper.Tracer.WriteWarning(Tracer.FormatSupportMessage(string.Format("Explicit authentication failed for '{0}' , the status being reported is: '{1}'", authenticationResult.UserInfo?.Username, authenticationResult.AuthenticationStatus)));
                }

                return authenticationResult;
            }
            catch (BlankUsernameException)
            {
                // UserInfo may still be null here when UserInfo.Parse itself threw, so every
                // result built in these catch blocks can carry a null UserInfo.
                result = new AuthenticationResult
                {
                    AuthenticationStatus = AuthenticationStatus.InvalidUsername,
                    UserInfo = userInfo
                };
            }
            catch (InvalidDomainException)
            {
                result = new AuthenticationResult
                {
                    AuthenticationStatus = AuthenticationStatus.InvalidDomain,
                    UserInfo = userInfo
                };
            }
            catch (MissingDomainException)
            {
                result = new AuthenticationResult
                {
                    AuthenticationStatus = AuthenticationStatus.MissingDomain,
                    UserInfo = userInfo
                };
            }
            catch (InvalidCredentialsFormatException)
            {
                result = new AuthenticationResult
                {
                    AuthenticationStatus = AuthenticationStatus.InvalidCredentials,
                    UserInfo = userInfo
                };
            }
            catch (PasswordComplexityException)
            {
                result = new AuthenticationResult
                {
                    AuthenticationStatus = AuthenticationStatus.PasswordBreachesComplexity,
                    UserInfo = userInfo
                };
            }
            catch (ExplicitAuthenticationException)
            {
                // Listed last because the more specific exceptions above are caught first; any
                // other ExplicitAuthenticationException becomes Unknown rather than escaping to
                // the caller.
                result = new AuthenticationResult
                {
                    AuthenticationStatus = AuthenticationStatus.Unknown,
                    UserInfo = userInfo
                };
            }

            TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage($"Explicit authentication completed for '{result.UserInfo?.Username}', the status being reported is: '{result.AuthenticationStatus}'"));

            return result;
        }

        #endregion

        #region Unlock account

        /// <summary>
        /// Unlock a user account (if locked) with the provided credentials if the back-end account policy supports it.
        /// </summary>
        /// <param name="userInfo">User account to be unlocked.</param>
        /// <returns>Result of the attempt to unlock the account.</returns>
        public UnlockAccountResult UnlockAccount(UserInfo userInfo)
        {
            if (userInfo == null)
                throw new ArgumentNullException("userInfo");

            // Ensure that the account management policy allows us to do this.
            if (!this.AccountManagementPolicy.UnlockAccountAllowed)
            {
                return new UnlockAccountResult
                {
                    UnlockAccountStatus = UnlockAccountStatus.NotAllowed
                };
            }

            // The back-end result is returned unchanged, without the HideAccountErrors masking
            // applied to password changes.
            return this.Authenticator.UnlockAccount(userInfo);
        }
        #endregion

        #region Domain Restriction

        /// <summary>
        /// Check for user name domain restriction.
        /// </summary>
        /// <param name="UserInfo">user account information</param>
        public void PerformDomainRestriction(UserInfo UserInfo)
        {
            // An empty domain list means no restriction at all.
            if (Settings.Domains.Count == 0)
            {
                return;
            }

            // User account information.
            // The domain switch is evident to the user via use of the "@" in the username or the inclusion of a separate domain.

            string domainOrUpnSuffix =
                UserInfo.IsDomainUserName ? UserInfo.Domain
                : UserInfo.IsUserPrincipalName ? UserInfo.UpnSuffix : null;

            // A plain user name with neither a domain nor a UPN suffix is let through unchecked,
            // even when a domain list is configured.
            if (string.IsNullOrEmpty(domainOrUpnSuffix))
            {
                return;
            }

            string approvedDomain =
                Settings.Domains.FirstOrDefault(DomainMatches(domainOrUpnSuffix));

            if (string.IsNullOrEmpty(approvedDomain))
            {
                // The message uses UserInfo.Domain, so for a rejected UPN suffix the text can show
                // a different or empty value than the one actually compared.
                throw new InvalidDomainException(
                    string.Format(Properties.Resources.FailedDomainRestrictionFormat, UserInfo.Domain));
            }
        }

        #endregion

        #region Lambdas

        /// <summary>
        /// Returns a lambda for determining if there is a match for comparison.
        /// </summary>
        /// <param name="test">contains the domain name to check for</param>
        /// <returns></returns>
        private static Func<string, bool> DomainMatches(string test)
        {
            // Matching is exact apart from case, so "CORP" matches "corp" but "corp.example" does
            // not match "corp".
            return (d) => string.Compare(d, test, StringComparison.OrdinalIgnoreCase) == 0;
        }

        #region Elective and Expiry Change Password Methods

        /// <summary>
        /// Gets a value representing the change password methods
        /// permitted when using this instance (dependent
        /// upon both authenticator capabilities and local
        /// server constraints).
        /// </summary>
        public ChangePasswordPolicy ChangePasswordPolicy
        {
            get;
            private set;
        }

        /// <summary>
        /// Change the password for the user named by userName
        /// and authenticated by oldPassword. newPassword is
        /// the new password they will use (preform password complexity 
        /// checks prior to calling this method) to authenticate.
        /// </summary>
        /// <param name="oldPassword">The password the user may have previously been logging into the application with.</param>
        /// <param name="newPassword">The new password that the user wishes to use.</param>
        /// <returns>The status of the attempt to change the user's password.</returns>
        public virtual ChangePasswordResult ChangeExpiredPassword(string oldPassword, string newPassword)
        {
            // No expired logon is pending, either because Authenticate did not report
            // PasswordExpired or because the state was already cleared.
            if (ExpiredUserInfo == null)
            {
                TraceHelper.Tracer.WriteError("ExplicitBL ChangeExpiredPassword: ExpiredAccessToken is null");
                throw new InvalidOperationException(ExplicitCoreMessages.InvalidAuthenticationState);
            }

            try
            {
                // The verification result, when not null, is returned as is and the back end is
                // never called; only a null lets the change reach the authenticator.
                ChangePasswordResult result =
                    VerifyChangeExpiredPassword(ExpiredUserInfo, oldPassword, newPassword)
                    ?? SecurePasswordResult(Authenticator.ChangePassword(ExpiredUserInfo, oldPassword, newPassword));

                if (result.IsSuccess())
                {
                    // Clearing state first and then setting the flag stops a second change for the
                    // same expired logon and turns off expiry lookups for later logons on this
                    // instance.
                    ClearState();
                    ExpiredPasswordChanged = true;
                }

                return result;
            }
            catch (ExplicitAuthenticationException authEx)
            {
                TraceHelper.Tracer.WriteInformation(
                    Tracer.FormatSupportMessage("Failed to change explicit password credentials: " + authEx.Message + "."));

                // Already the expected exception type, so it is rethrown unwrapped to keep its
                // message and stack.
                throw;
            }
            catch (Exception ex)
            {
                TraceHelper.Tracer.WriteInformation(
                    Tracer.FormatSupportMessage("Failed to change explicit password credentials: " + ex.Message + "."));

                // Any other failure, including a null result from the authenticator, is wrapped so
                // callers see only ExplicitAuthenticationException.
                throw new ExplicitAuthenticationException(ExplicitCoreMessages.ChangePasswordFailed, ex);
            }
        }

        /// <summary>
        /// Handles password change request when Elective Password Change is permitted for
        /// the named user (possessor of principal).
        /// </summary>
        /// <param name="principal">Identifies the user to perform the change for.</param>
        /// <param name="oldPassword">The password the user may have previously been logging into the application with.</param>
        /// <param name="newPassword">The new password that the user wishes to use.</param>
        /// <returns>The status of the attempt to change the user's password.</returns>
        public virtual ChangePasswordResult ChangePassword(IClaimsPrincipal principal, string oldPassword, string newPassword)
        {
            if (principal == null)
                throw new ArgumentNullException("principal");

            try
            {
                // The current password is read from the principal's claims; when no password claim
                // is present it is null and the old password check below then fails.
                UserInfo userInfo = new UserInfo
                {
                    UserIdentity = ((IIdentity)principal).Name,
                    Password = GetPassword(principal)
                };

                ChangePasswordResult result = VerifyElectiveChangePassword(userInfo, oldPassword, newPassword);

                return result ?? SecurePasswordResult(Authenticator.ChangePassword(userInfo, oldPassword, newPassword));
            }
            catch (Exception ex)
            {
                TraceHelper.Tracer.WriteInformation(
                    Tracer.FormatSupportMessage("Failed to change explicit password credentials: " + ex.Message + "."));
                throw new ExplicitAuthenticationException(ExplicitCoreMessages.ChangePasswordFailed, ex);
            }
        }

        /// <summary>
        /// Handles password change request when Elective Password Change is permitted for
        /// the named user identified by userInfo.
        /// </summary>
        /// <param name="userInfo">Identifies the user to perform the change for.</param>
        /// <param name="oldPassword">The password the user may have previously been logging into the application with.</param>
        /// <param name="newPassword">The new password that the user wishes to use.</param>
        /// <returns>The status of the attempt to change the user's password.</returns>
        public virtual ChangePasswordResult ChangePasswordForUser(UserInfo userInfo, string oldPassword, string newPassword)
        {
            if (userInfo == null)
                throw new ArgumentNullException("userInfo");

            try
            {
                ChangePasswordResult result = VerifyElectiveChangePassword(userInfo, oldPassword, newPassword);

                return result ?? SecurePasswordResult(Authenticator.ChangePassword(userInfo, oldPassword, newPassword));
            }
            catch (Exception ex)
            {
                TraceHelper.Tracer.WriteError(Tracer.FormatSupportMessage("Failed to change explicit password credentials: " + ex.Message + ". Check the Obrotro Default Domain Windows service traces for the underlying cause."));
                throw new ExplicitAuthenticationException(ExplicitCoreMessages.ChangePasswordFailed, ex);
            }
        }

        #endregion

        /// <summary>
        /// Reset the password attribute of a user account with the provided credentials if the account policy supports it.
        /// </summary>
        /// <param name="userInfo">User account to be updated.</param>
        /// <param name="newPassword">New password to set.</param>
        /// <returns>Result of the attempt to reset the account password.</returns>
        public ChangePasswordResult ResetPassword(UserInfo userInfo, string newPassword)
        {
            if (userInfo == null)
                throw new ArgumentNullException("userInfo");

            // Ensure that the account management policy allows us to do this.
            if (!this.AccountManagementPolicy.ResetPasswordAllowed)
            {
                return new ChangePasswordResult
                {
                    ChangePasswordStatus = ChangePasswordStatus.PasswordResetFailed
                };
            }

            // If zero length passwords or not enabled, ensure a password was provided.
            if (!this.Settings.AllowZeroLengthPassword && string.IsNullOrEmpty(newPassword))
            {
                return new ChangePasswordResult
                {
                    ChangePasswordStatus = ChangePasswordStatus.PasswordResetFailed
                };     
            }

            return Authenticator.ResetPassword(userInfo, newPassword);
        }

        #endregion

        #region Private & Protected Members

        /// <summary>
        /// Get Expiry Info
        /// </summary>
        private bool ObtainExpiryInfo => (!this.ExpiredPasswordChanged && this.Settings.ShowPasswordExpiryWarning != PasswordExpiryWarningValue.No);

        /// <summary>
        /// Obtain the default authentication domain name
        /// </summary>
        protected string DefaultDomain
        {
            get
            {
                return Settings.DefaultDomain;
            }
        }

        /// <summary>
        /// Make sure we don't provide an inappropriate ChangePasswordStatus by trimming
        /// the status to an acceptable value (<see cref="ChangePasswordStatus.PasswordChangeIsNotPermitted"/>)
        /// if necessary.
        /// </summary>
        /// <param name="untrimmed">The intended setting for the ChangePasswordStatus.</param>
        /// <returns>The value to set ChangePasswordStatus to.</returns>
        protected ChangePasswordStatus SecureChangePasswordStatus(ChangePasswordStatus untrimmed)
        {
            // Only Success passes through when HideAccountErrors is on; every other status,
            // however specific, becomes PasswordChangeIsNotPermitted.
            return
                (untrimmed != ChangePasswordStatus.Success && AuthenticationSettings.HideAccountErrors)
                ? ChangePasswordStatus.PasswordChangeIsNotPermitted
                : untrimmed;
        }

        /// <summary>
        /// Stores local state and gets expiry info for optimisation as required
        /// </summary>
        /// <param name="realResult">ChangePasswordResult structure containing the status to be reported</param>
        /// <returns>The adjusted ChangePasswordResult containing the status to be reported</returns>
        protected ChangePasswordResult SecurePasswordResult(ChangePasswordResult realResult)
        {
            if (realResult == null)
                throw new ArgumentNullException(@"realResult");

            return new ChangePasswordResult
            {
                ChangePasswordStatus = SecureChangePasswordStatus(realResult.ChangePasswordStatus),
                UserInfo = realResult.UserInfo
            };
        }

        /// <summary>
        /// Make sure we don't provide an inappropriate AuthenticationStatus by replacing
        /// the status with an acceptable value (<see cref="AuthenticationStatus.Unknown"/>)
        /// if necessary.
        /// </summary>
        /// <param name="realStatus">The intended setting for the AuthenticationStatus.</param>
        /// <returns>The value to set AuthenticationStatus to.</returns>
        protected AuthenticationStatus SecureAuthenticationStatus(AuthenticationStatus realStatus)
        {
            // Unlike the change password version, this masks every status, so it is only applied
            // to failed results.
            return
                AuthenticationSettings.HideAccountErrors
                ? AuthenticationStatus.Unknown
                : realStatus;
        }

        /// <summary>
        /// Make sure not to report Windows error codes to the end user if 
        /// our settings says don't do that.
        /// </summary>
        /// <param name="realWindowsErrorCode">The system's indication of the Windows Error code.</param>
        /// <returns>The value to set WindowsErrorCode to.</returns>
        protected int SecureWindowsErrorCode(int realWindowsErrorCode)
        {
            // Zero is returned as the code when errors are hidden.
            return
                AuthenticationSettings.HideAccountErrors
                ? 0
                : realWindowsErrorCode;
        }

        /// <summary>
        /// Return a ChangePasswordResult indicating the user's request to change their password is not
        /// permitted. This method will return null if the request can still be processed, or will return
        /// a ChangePasswordResult with Status = <see cref="ChangePasswordStatus.PasswordChangeIsNotPermitted"/>
        /// if the request cannot be handled in the current settings.
        /// </summary>
        /// <param name="userInfo">Identifies the user to perform the verification for.</param>
        /// <param name="oldPassword">The password the user may have previously been logging into the application with.</param>
        /// <param name="newPassword">The new password that the user wishes to use.</param>
        /// <returns>The status of the attempt to change the user's password.</returns>
        protected ChangePasswordResult VerifyElectiveChangePassword(UserInfo userInfo, string oldPassword, string newPassword)
        {
            // Only Anytime permits an elective change; WhenExpired is refused here even for an
            // expired password.
            if (Settings.AllowUserPasswordChange != AllowPasswordChangeValue.Anytime)
            {
                TraceHelper.Tracer.WriteVerbose("ChangePassword called but elective password change is not enabled.");
                return new ChangePasswordResult
                {
                    ChangePasswordStatus = ChangePasswordStatus.PasswordChangeIsNotPermitted,
                    UserInfo = userInfo
                };
            }

            return VerifyChangePasswordRequest(userInfo, oldPassword, newPassword);
        }

        /// <summary>
        /// Return a ChangePasswordResult indicating the user's request to change their password is not
        /// permitted. This method will return null if the request can still be processed, or will return
        /// a ChangePasswordResult with Status = <see cref="ChangePasswordStatus.PasswordChangeIsNotPermitted"/>
        /// if the request cannot be handled in the current settings.
        /// </summary>
        /// <param name="userInfo">Identifies the user to perform the verification for.</param>
        /// <param name="oldPassword">The password the user may have previously been logging into the application with.</param>
        /// <param name="newPassword">The new password that the user wishes to use.</param>
        /// <returns>The status of the attempt to change the user's password.</returns>
        protected ChangePasswordResult VerifyChangeExpiredPassword(UserInfo userInfo, string oldPassword, string newPassword)
        {
            if (Settings.AllowUserPasswordChange == AllowPasswordChangeValue.No)
            {
                TraceHelper.Tracer.WriteVerbose("ChangeExpiredPassword called but password change is not enabled.");
                return new ChangePasswordResult
                {
                    ChangePasswordStatus = ChangePasswordStatus.PasswordChangeIsNotPermitted,
                    UserInfo = userInfo
                };
            }

            // Under WhenExpired the change goes ahead only if the stored user info marks the
            // password as expired.
            if (Settings.AllowUserPasswordChange == AllowPasswordChangeValue.WhenExpired && !userInfo.PasswordExpired)
            {
                TraceHelper.Tracer.WriteVerbose("ChangeExpiredPassword called but password is not expired.");
                return new ChangePasswordResult
                {
                    ChangePasswordStatus = ChangePasswordStatus.PasswordChangeIsNotPermitted,
                    UserInfo = userInfo
                };
            }

            return VerifyChangePasswordRequest(userInfo, oldPassword, newPassword);
        }

        /// <summary>
        /// Checks whether the request to change passwords contains valid data, and returns a 
        /// ChangePasswordResult indicating a failure to be returned to the calling method.
        /// </summary>
        /// <param name="UserInfo">UserInfo which is being processed.</param>
        /// <param name="oldPassword">The password the user may have previously been logging into the application with.</param>
        /// <param name="newPassword">The new password that the user wishes to use.</param>
        /// <returns>The status of the attempt to change the user's password, or null if the request may go ahead to the authenticator.s</returns>
        private ChangePasswordResult VerifyChangePasswordRequest(UserInfo UserInfo, string oldPassword, string newPassword)
        {
            if (oldPassword == null)
                throw new ArgumentNullException("oldPassword");

            // The old password must match the stored one exactly, case included, before any
            // emptiness check; a null stored password never matches.
            if (!oldPassword.Equals(UserInfo.Password, StringComparison.Ordinal))
                return new ChangePasswordResult
                {
                    ChangePasswordStatus = SecureChangePasswordStatus(ChangePasswordStatus.UserAuthenticationFailed),
                    UserInfo = UserInfo
                };

            // Reached only when the old password matched, so this fires when the stored password
            // is also empty.
            if (!Settings.AllowZeroLengthPassword && oldPassword == String.Empty)
            {
                return new ChangePasswordResult
                {
                    ChangePasswordStatus = SecureChangePasswordStatus(ChangePasswordStatus.OldPasswordNotSupplied),
                    UserInfo = UserInfo
                };
            }

            // The new password is checked for null only after the old one passed, so a wrong old
            // password with a null new one returns a result instead of throwing.
            if (newPassword == null)
                throw new ArgumentNullException("newPassword");

            if (!Settings.AllowZeroLengthPassword && newPassword == String.Empty)
            {
                return new ChangePasswordResult
                {
                    ChangePasswordStatus = SecureChangePasswordStatus(ChangePasswordStatus.NewPasswordNotSupplied),
                    UserInfo = UserInfo
                };
            }

            return null;
        }

        /// <summary>
        /// Performs a basic password complexity check, and throws an exception if a password
        /// is empty-string and zero length passwords are not allowed.
        /// </summary>
        /// <exception cref="PasswordComplexityException">Thrown when a zero-length password is passed in and
        /// AllowZeroLengthPassword setting is false.</exception>
        /// <param name="UserInfo">The user information holding the password to check against the password complextity policy.</param>
        protected void PerformPasswordComplexityCheck(UserInfo UserInfo)
        {
            // A null password is always rejected, even when zero length passwords are allowed;
            // only an empty string is tolerated by that setting.
            if (UserInfo.Password == null || (UserInfo.Password.Length == 0 && !Settings.AllowZeroLengthPassword))
            {
                throw new PasswordComplexityException();
            }
        }

        /// <summary>
        /// Retrieves the password from the user's claims.
        /// </summary>
        /// <param name="claimsPrincipal"></param>
        /// <returns></returns>
        public static string GetPassword(IClaimsPrincipal claimsPrincipal)
        {
            // Only the first password claim is read; others are ignored.
            var hasPassword = Claim.FindClaims(claimsPrincipal.Claims, "uri:obrotro.deliveryservices.claim.hasPassword").FirstOrDefault();

            return (hasPassword != null) ? HasPasswordClaim.GetPassword(hasPassword) : null;
        }

        private AuthenticationResult ProcessAuthenticationSuccessResult(AuthenticationResult rawSuccessResult)
        {
            // A null PasswordInfo counts as not in the warning period.
            bool inWarningPeriod = InAccountExpiryWarningPeriod(rawSuccessResult.PasswordInfo);

            AuthenticationResult processedResult = new AuthenticationResult
            {
                AuthenticationStatus = inWarningPeriod ? AuthenticationStatus.AuthenticationOkWarning : AuthenticationStatus.AuthenticationOk,
                UserInfo = rawSuccessResult.UserInfo,
                PasswordInfo = rawSuccessResult.PasswordInfo
            };

            if (!inWarningPeriod && processedResult.PasswordInfo != null)
            {
                // A success result with no PasswordInfo has no warning to clear.
                processedResult.PasswordInfo.PasswordExpiryWarning = null;
            }

            if (!this.Settings.RequireAccountSIDs)
            {
                // Group and SID data are dropped unless the settings require them.
                processedResult.UserInfo.Groups = null;
                processedResult.UserInfo.UserSecurityIdentifier = null;
            }

            return processedResult;
        }

        #endregion
        /// <summary>
        /// A method to remove some unwanted results from the raw AuthenticationResult returned from the 
        /// underlying explicit Authenticator.
        /// </summary>
        /// <param name="rawResult">The unmodified result returned by the underlying explicit Authenticator.</param>
        /// <returns>AuthenticationResult containing only information appropriate to our settings.</returns>
        protected AuthenticationResult ProcessAuthenticationResult(AuthenticationResult rawResult)
        {
            if (rawResult == null)
                throw new ArgumentNullException("rawResult");

            if (!rawResult.IsSuccess())
            {
                // An expired password with a forbidden change becomes PasswordExpired when policy
                // allows expired changes; otherwise the status passes through HideAccountErrors
                // masking.
                return new AuthenticationResult
                {
                    AuthenticationStatus =
                        (rawResult.AuthenticationStatus == AuthenticationStatus.PasswordExpiredChangeProhibited)
                            ? ChangePasswordPolicy.ChangeExiredPasswordAllowed
                                ? AuthenticationStatus.PasswordExpired
                                : AuthenticationStatus.PasswordExpiredChangeProhibited
                            : SecureAuthenticationStatus(rawResult.AuthenticationStatus),
                    UserInfo = rawResult.UserInfo,
                    WindowsErrorCode = SecureWindowsErrorCode(rawResult.WindowsErrorCode)
                };
            }

            return ProcessAuthenticationSuccessResult(rawResult);
        }

        #region InWarningPeriod methods

        /// <summary>
        /// Determines whether the responseInfo indicates a time
        /// which falls within the period determined by the current
        /// PasswordExpiryWarningValue and PasswordExpiryWarningPeriod.
        /// Examines setting to determine if PasswordExpiryWarning is disabled.
        /// </summary>
        /// <param name="userPasswordInfo">The object encapsulating all the password expiry information.</param>
        /// <returns>True if we should return PasswordExpiryWarning information.</returns>
        protected bool InAccountExpiryWarningPeriod(UserPasswordInfo userPasswordInfo)
        {
            // No expiry warning data means no warning, whatever the settings.
            if (userPasswordInfo == null || userPasswordInfo.PasswordExpiryWarning == null)
                return false;

            if (Settings.ShowPasswordExpiryWarning == PasswordExpiryWarningValue.No)
                return false;

            if (Settings.ShowPasswordExpiryWarning == PasswordExpiryWarningValue.XDaysBeforeExpired)
                return (userPasswordInfo.PasswordExpiryWarning.DaysUntilExpiry <= Settings.PasswordExpiryWarningPeriod);

            // Default setting of PasswordExpiryWarningValue.WindowsWarningBasedOnGroupPolicy
            return userPasswordInfo.PasswordExpiryWarning.ShowExpiryNoticeBasedOnWindowsPolicy;
        }

        #endregion
    }
}
