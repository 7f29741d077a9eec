/*
 * Sends delegated explicit authentication calls (sign-in, account unlock, password change and
 * password reset) to a remote WCF service through the channel that ClientBase creates. Each method
 * passes its arguments on unchanged and returns the service's result.
 */
using System.ServiceModel;
using Obrotro.DeliveryServices.Authentication.Explicit.Delegated;
using Obrotro.DeliveryServices.Authentication.Explicit.Interfaces;
using Obrotro.DeliveryServices.Security.Authentication;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Client
{
    public class DelegatedExplicitAuthenticationClientProxy : ClientBase<IDelegatedExplicitAuthenticator>, IDelegatedExplicitAuthenticator
    {
        #region Constructor

        /// <summary>
        /// Leaves ClientBase to take the binding and address from the endpoint in the application
        /// configuration.
        /// </summary>
        public DelegatedExplicitAuthenticationClientProxy()
        {
        }

        /// <summary>
        /// Uses a binding and address supplied in code, so no configuration entry is needed.
        /// </summary>
        public DelegatedExplicitAuthenticationClientProxy(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress endpointAddress) : base(binding, endpointAddress)
        {
        }

        #endregion

        public AuthenticationResult Authenticate(UserInfo userInfo, bool obtainExpiryInformation)
        {
            return Channel.Authenticate(userInfo, obtainExpiryInformation);
        }

        public UnlockAccountResult UnlockAccount(UserInfo userInfo)
        {
            return Channel.UnlockAccount(userInfo);
        }

        public ChangePasswordResult ChangePassword(UserInfo userInfo, string oldPassword, string newPassword)
        {
            return Channel.ChangePassword(userInfo, oldPassword, newPassword);
        }

        /// <summary>
        /// Unlike ChangePassword, no old password is sent, yet the same result type comes back.
        /// </summary>
        public ChangePasswordResult ResetPassword(UserInfo userInfo, string newPassword)
        {
            return Channel.ResetPassword(userInfo, newPassword);
        }
    }
}
