using System;
using System.Runtime.Serialization;

namespace Obrotro.DeliveryServices.Security.Authentication
{
    /// <summary>
    /// What an authenticator returns: the status, the user as it resolved, the password information and the
    /// Windows error code behind a failure.
    /// </summary>
    [DataContract]
    public class AuthenticationResult
    {
        [DataMember]
        public AuthenticationStatus AuthenticationStatus { get; set; }

        [DataMember]
        public UserInfo UserInfo { get; set; }

        [DataMember]
        public UserPasswordInfo PasswordInfo { get; set; }

        [DataMember]
        public int WindowsErrorCode { get; set; }

        /// <summary>True for AuthenticationOk and AuthenticationOkWarning.</summary>
        public bool IsSuccess()
        {
            return AuthenticationStatus == AuthenticationStatus.AuthenticationOk || AuthenticationStatus == AuthenticationStatus.AuthenticationOkWarning;
        }
    }

    [DataContract]
    public class ChangePasswordResult
    {
        [DataMember]
        public ChangePasswordStatus ChangePasswordStatus { get; set; }

        [DataMember]
        public UserInfo UserInfo { get; set; }

        public bool IsSuccess()
        {
            return ChangePasswordStatus == ChangePasswordStatus.Success;
        }
    }

    [DataContract]
    public class UnlockAccountResult
    {
        [DataMember]
        public UnlockAccountStatus UnlockAccountStatus { get; set; }

        [DataMember]
        public UserInfo UserInfo { get; set; }
    }

    /// <summary>
    /// Whether the user may change the password, and when it expires.
    /// </summary>
    [DataContract]
    public class UserPasswordInfo
    {
        [DataMember]
        public bool CanChangePassword { get; set; }

        [DataMember]
        public PasswordExpiryWarning PasswordExpiryWarning { get; set; }
    }

    [DataContract]
    public class PasswordExpiryWarning
    {
        [DataMember]
        public int DaysUntilExpiry { get; set; }

        /// <summary>Whether the domain's own policy asks for the expiry notice now.</summary>
        [DataMember]
        public bool ShowExpiryNoticeBasedOnWindowsPolicy { get; set; }

        [DataMember]
        public DateTime ExpiryTime { get; set; }
    }
}
