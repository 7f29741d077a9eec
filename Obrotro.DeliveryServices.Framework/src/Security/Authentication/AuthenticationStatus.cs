/*
 * Data-contract outcomes of authentication, password change and account unlock. Values travel by
 * member name, so renaming a member changes the wire form.
 */
using System.Runtime.Serialization;

namespace Obrotro.DeliveryServices.Security.Authentication
{
    /// <summary>
    /// The outcome of an authentication, as the authenticators report it and the services pass it on.
    /// </summary>
    [DataContract]
    public enum AuthenticationStatus
    {
        /// <summary>
        /// AuthenticationResult.IsSuccess counts only this value and AuthenticationOkWarning as
        /// success.
        /// </summary>
        [EnumMember] AuthenticationOk,
        [EnumMember] AuthenticationOkWarning,
        [EnumMember] Failed,
        [EnumMember] InvalidCredentials,
        [EnumMember] InvalidDomain,
        [EnumMember] InvalidUsername,
        [EnumMember] MissingDomain,
        [EnumMember] PasswordBreachesComplexity,
        [EnumMember] PasswordExpired,
        [EnumMember] PasswordExpiredChangeProhibited,
        [EnumMember] Unknown
    }

    [DataContract]
    public enum ChangePasswordStatus
    {
        /// <summary>
        /// ChangePasswordResult.IsSuccess treats only this value as success.
        /// </summary>
        [EnumMember] Success,
        [EnumMember] Failed,
        [EnumMember] NewPasswordNotSupplied,
        [EnumMember] OldPasswordNotSupplied,
        [EnumMember] PasswordChangeIsNotPermitted,
        [EnumMember] PasswordResetFailed,
        [EnumMember] UserAuthenticationFailed
    }

    [DataContract]
    public enum UnlockAccountStatus
    {
        [EnumMember] Success,
        [EnumMember] Failed,
        [EnumMember] NotAllowed
    }
}
