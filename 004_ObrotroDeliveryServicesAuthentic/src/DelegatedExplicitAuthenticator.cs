using System;
using System.Runtime.CompilerServices;
using System.ServiceModel;

using Obrotro.DeliveryServices.Authentication.Explicit.Delegated;
using Obrotro.DeliveryServices.Authentication.Explicit.Delegated.Configuration;
using Obrotro.DeliveryServices.Authentication.Explicit.Diagnostics;
using Obrotro.DeliveryServices.Authentication.Explicit.Interfaces;
using Obrotro.DeliveryServices.Security.Authentication;
using Obrotro.DeliveryServices.Wcf.Configuration.Interfaces;
using Obrotro.DeliveryServices.Wcf.Service;
using Obrotro.DeliveryServices.Wcf.Service.Abstractions;
using Obrotro.DeliveryServices.Wcf.Service.Helpers;
using CacheSetting = Obrotro.DeliveryServices.Wcf.Service.CacheSetting;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Client
{
    /// <summary>
    /// This is the Delegated Authenticator, which implements the <see cref="IExplicitAuthenticator"/> interface.
    /// It consumes the <see cref="DelegatedExplicitAuthenticationClientProxy"/>.
    /// </summary>
    public class DelegatedExplicitAuthenticator : ClientProxyBase<DelegatedExplicitAuthenticationClientSettings, IDelegatedExplicitAuthenticator>, IExplicitAuthenticator, IDisposable
    {
        /// <summary>
        /// Whether this module supports account management
        /// </summary>
        public bool SupportsAccountManagement { get; private set; }

        #region Wcf Client Management
        /// <summary>
        /// AlwaysOn is passed to the base class so that it caches clients for this authenticator.
        /// </summary>
        private const CacheSetting DelegatedExplicitClaimFactoryWcfCacheSetting = CacheSetting.AlwaysOn;

        private readonly ClientProxyPool<IDelegatedExplicitAuthenticator> delegatedExplicitClientProxyPool;

        public DelegatedExplicitAuthenticator(DelegatedExplicitAuthenticationClientSettings clientSettings)
            : base(clientSettings, DelegatedExplicitClaimFactoryWcfCacheSetting)
        {
            if (clientSettings == null)
            {
                throw new ArgumentNullException("clientSettings");
            }

            // The factory reads ClientSettings.Endpoint each time the pool creates a proxy, not
            // once at construction.
            this.delegatedExplicitClientProxyPool = new ClientProxyPool<IDelegatedExplicitAuthenticator>(() => CreateClient(this.ClientSettings.Endpoint));
            this.SupportsAccountManagement = true;
        }

        protected override ClientBase<IDelegatedExplicitAuthenticator> CreateClient(IClientEndpoint endpoint)
        {
            return new DelegatedExplicitAuthenticationClientProxy(endpoint.GetBinding(), new EndpointAddress(endpoint.Uri));
        }

        /// <summary>
        /// Calls the proxy. Ensures that client is cached and recreated upon communication errors
        /// </summary>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="action">The action.</param>
        /// <param name="errorResult">The error result.</param>
        /// <param name="caller">The Caller's method name.  (Filled in by the compiler)</param>
        /// <returns>The result of calling the delegate that calls the proxy or if an exception occurred, errorResult</returns>
        private TResult CallProxy<TResult>(Func<DelegatedExplicitAuthenticationClientProxy, TResult> action, TResult errorResult = default(TResult),[CallerMemberName] string caller = "")
        {
            // Tracks the proxy this call still holds. It is set to null once the proxy goes back
            // to the pool, so the finally block aborts only a proxy that was not returned.
            DelegatedExplicitAuthenticationClientProxy clientProxy;
            
            // Loops only when a pipe-closed CommunicationException is swallowed on a reused proxy.
            // The failed proxy is aborted in finally, and the next pass takes another proxy from
            // the pool, or a new one once the pool is empty.
            while (true)
            {
                // A pooled entry that is not a DelegatedExplicitAuthenticationClientProxy also
                // comes back as null here and is treated as a failure to get a proxy.
                clientProxy = this.delegatedExplicitClientProxyPool.GetProxy() as DelegatedExplicitAuthenticationClientProxy;
                if (clientProxy == null)
                {
                    ExplicitTracer.Tracer.WriteError("{0}: Other Exception: Failed to create or find cached proxy", caller);
                // Returns errorResult without throwing. For the public methods this is
                // default(TResult), so callers get null, not a Failed result.
                return errorResult;
            }

            // Only pooled proxies are open; a new one is opened below.
            bool reused = clientProxy.State == CommunicationState.Opened;
            try
            {
                // Pooled proxies may already be open, so Open is called only for one in another
                // state.
                if (clientProxy.State != CommunicationState.Opened)
                    {
                    clientProxy.Open();
                    }

                var result = action(clientProxy);
                // Only a proxy whose call completed goes back to the pool. Every exception path
                // leaves clientProxy set, so it is aborted instead of reused.
                this.delegatedExplicitClientProxyPool.ReturnProxy(clientProxy);
                clientProxy = null;
                return result;
            }
            catch (CommunicationException ex)
            {
                ExplicitTracer.Tracer.WriteError("{0}: Communication exception: {1}", caller, ex);
                // A closed pipe on a reused proxy falls through to the next loop pass, which retries
                // with another proxy. Any other communication error, or a closed pipe on a new
                // proxy, is rethrown. FaultException derives from CommunicationException, so
                // service faults take this rethrow path and reach the public methods' catch blocks.
                if (!WcfServiceUtility.IsPipeClosedException(ex) || !reused)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                // A faulted channel cannot be closed normally, so it is aborted here. The finally
                // block also aborts any proxy that is not null, so this Abort is followed by a
                // second one.
                if (clientProxy != null && clientProxy.State == CommunicationState.Faulted)
                {
                    clientProxy.Abort();
            }

                ExplicitTracer.Tracer.WriteError("{0}: Other exception: {1}", caller, ex);
            // Non-communication exceptions are logged and swallowed, and the caller gets
            // errorResult.
            return errorResult;
            }
            finally
            {
                // Aborts, rather than closes, a proxy whose call failed, so its channel is never
                // returned to the pool or reused.
                if (clientProxy != null)
                {
                    clientProxy.Abort();
                }
            }
        }
        }

        #endregion

        #region IExplicitAuthenticator Members

        /// <summary>
        /// Authenticates the specified user info.
        /// </summary>
        /// <param name="userInfo">The user info.</param>
        /// <param name="obtainExpiryInformation">Get expiry information during authentication</param>
        /// <returns></returns>
        public AuthenticationResult Authenticate(UserInfo userInfo, bool obtainExpiryInformation)
        {
            // Only FaultException is handled here. Pipe-closed errors are retried inside
            // CallProxy, and other exceptions become null there.
            try
            {
                    return CallProxy((proxy) => proxy.Authenticate(userInfo, obtainExpiryInformation));
            }
            catch (FaultException ex)
            {
                ExplicitTracer.Tracer.WriteError(Obrotro.DeliveryServices.Diagnostics.Tracer.FormatSupportMessage("Delegated Explicit Authentication: The following WCF fault occurred during Authenticate: " + ex.Message + ". Please check the Obrotro Default Domain Services Windows service."));
                // Returns the caller's userInfo unchanged, so callers always get a result object
                // with a Failed status when the service reports a fault.
                return new AuthenticationResult()
                       {
                           AuthenticationStatus = AuthenticationStatus.Failed,
                           UserInfo = userInfo
                       };
                }
        }

        /// <summary>
        /// Unlocks the account.
        /// </summary>
        /// <param name="userInfo">The user info.</param>
        /// <returns></returns>
        public UnlockAccountResult UnlockAccount(UserInfo userInfo)
        {
            try
            {
                // Same handling as Authenticate. A missing proxy or a non-communication exception
                // yields null, and a fault yields Failed.
                return CallProxy((proxy) => proxy.UnlockAccount(userInfo));
            }
            catch (FaultException ex)
            {
                ExplicitTracer.Tracer.WriteError(Obrotro.DeliveryServices.Diagnostics.Tracer.FormatSupportMessage("Delegated Explicit Authentication: The following WCF fault occurred during UnlockAccount: " + ex.Message + ". Please check the Obrotro Default Domain Services Windows service."));
                return new UnlockAccountResult()
                {
                    UnlockAccountStatus = UnlockAccountStatus.Failed,
                    UserInfo = userInfo
                };
        }
        }

        /// <summary>
        /// Changes the password.
        /// </summary>
        /// <param name="userInfo">User info.</param>
        /// <param name="oldPassword">The old password.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns></returns>
        public ChangePasswordResult ChangePassword(UserInfo userInfo, string oldPassword, string newPassword)
        {
            try
            {
                // The passwords are passed through as given, with no checks on this side.
                return CallProxy((proxy) => proxy.ChangePassword(userInfo, oldPassword, newPassword));
            }
            catch (FaultException ex)
            {
                ExplicitTracer.Tracer.WriteError(Obrotro.DeliveryServices.Diagnostics.Tracer.FormatSupportMessage("Delegated Explicit Authentication: The following WCF fault occurred during ChangePassword: " + ex.Message + ". Please check the Obrotro Default Domain Services Windows service."));
                return new ChangePasswordResult
                {
                    ChangePasswordStatus = ChangePasswordStatus.Failed,
                    UserInfo = userInfo
                };
        }
        }

        /// <summary>
        /// Resets the password for the given user
        /// </summary>
        /// <param name="userInfo">User info.</param>
        /// <param name="newPassword">New password.</param>
        /// <returns></returns>
        public ChangePasswordResult ResetPassword(UserInfo userInfo, string newPassword)
        {
            try
            {
                // ResetPassword shares ChangePasswordResult and its Failed status with
                // ChangePassword.
                return CallProxy((proxy) => proxy.ResetPassword(userInfo, newPassword));
            }
            catch (FaultException ex)
            {
                ExplicitTracer.Tracer.WriteError(Obrotro.DeliveryServices.Diagnostics.Tracer.FormatSupportMessage("Delegated Authentication Client: The following WCF fault occurred during ResetPassword: " + ex.Message + ". Please check the Obrotro Default Domain Services Windows service."));
                return new ChangePasswordResult
                {
                    ChangePasswordStatus = ChangePasswordStatus.Failed,
                    UserInfo = userInfo
                };
            }
        }

        #endregion
        #region IDisposable

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            // Disposes only the pool, and does not suppress finalization, so the finalizer will
            // still run and dispose the pool a second time.
            DisposeClientProxyCache();
        }

        /// <summary>
        /// Destructor method
        /// </summary>
        ~DelegatedExplicitAuthenticator()
        {
            // Runs on the finalizer thread, where the pool object may already have been finalized.
            DisposeClientProxyCache();
        }

        /// <summary>
        /// Disposes the client proxy cache.
        /// </summary>
        private void DisposeClientProxyCache()
        {
            if (this.delegatedExplicitClientProxyPool != null)
            {
                this.delegatedExplicitClientProxyPool.Dispose();
            }
        }
        #endregion
    }
}
