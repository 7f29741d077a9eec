using System;
using System.Globalization;
using System.ServiceModel;
using System.Web;
using Obrotro.DeliveryServices.Authentication.Kerberos.Delegated;
using Obrotro.DeliveryServices.Authentication.Kerberos.Delegated.Client;
using Obrotro.DeliveryServices.Authentication.Kerberos.Properties;
using Obrotro.DeliveryServices.Configuration.Helpers;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Security.Authentication;
using Obrotro.DeliveryServices.Wcf.Configuration;
using Obrotro.DeliveryServices.Wcf.Configuration.Interfaces;
using Obrotro.DeliveryServices.Wcf.Service;

namespace Obrotro.DeliveryServices.Authentication.Kerberos
{
    /// <summary>
    /// Signs a user in without a password, by identity alone (for a user the gateway already authenticated).
    /// </summary>
    public interface IKerberosAuthenticator
    {
        AuthenticationResult Authenticate(string userPrincipalName, string clientRealm);

        /// <summary>Signs in the owner of the client certificate (a smart card's), as the delegated service maps it.</summary>
        AuthenticationResult Authenticate(HttpClientCertificate clientCertificate, string userPrincipalName, string clientRealm);
    }

    /// <summary>
    /// The IKerberosAuthenticator over the delegated Kerberos service (DelegatedKerberosAuthenticationClientProxy), in
    /// the pattern of the delegated explicit authenticator: pooled proxies, a service fault gives a Failed result.
    /// </summary>
    public class KerberosAuthenticator : IKerberosAuthenticator, IDisposable
    {
        private static readonly Tracer Tracer = TracerManager.GetTracer(TracerManager.OBROTRO_PREFIX + "KerberosAuthentication");

        private readonly ClientProxyPool<IDelegatedKerberosAuthenticator> proxyPool;

        public KerberosAuthenticator(IClientEndpoint endpoint)
        {
            if (endpoint == null) throw new ArgumentNullException("endpoint");
            this.proxyPool = new ClientProxyPool<IDelegatedKerberosAuthenticator>(
                () => new DelegatedKerberosAuthenticationClientProxy(endpoint.GetBinding(), new EndpointAddress(endpoint.Uri)));
        }

        public AuthenticationResult Authenticate(string userPrincipalName, string clientRealm)
        {
            return this.Call(proxy => proxy.Authenticate(userPrincipalName, clientRealm), userPrincipalName);
        }

        public AuthenticationResult Authenticate(HttpClientCertificate clientCertificate, string userPrincipalName, string clientRealm)
        {
            return this.Call(proxy => proxy.AuthenticateCertificate(clientCertificate.Certificate), userPrincipalName);
        }

        private AuthenticationResult Call(Func<DelegatedKerberosAuthenticationClientProxy, AuthenticationResult> operation, string userPrincipalName)
        {
            var proxy = (DelegatedKerberosAuthenticationClientProxy)this.proxyPool.GetProxy();
            try
            {
                var result = operation(proxy);
                this.proxyPool.ReturnProxy(proxy);
                proxy = null;
                return result;
            }
            catch (FaultException ex)
            {
                Tracer.WriteError(Tracer.FormatSupportMessage("Delegated Kerberos Authentication: The following WCF fault occurred during Authenticate: " + ex.Message + "."));
                return new AuthenticationResult { AuthenticationStatus = AuthenticationStatus.Failed, UserInfo = new UserInfo { UserIdentity = userPrincipalName } };
            }
            finally
            {
                if (proxy != null)
                {
                    proxy.Abort();
                }
            }
        }

        /// <summary>The text for the user about a failed sign-in, in the culture (or the current UI culture).</summary>
        public static string GetLocalizedError(AuthenticationStatus status, CultureInfo culture)
        {
            return Resources.ResourceManager.GetString(status.ToString(), culture) ?? Resources.ResourceManager.GetString("Unknown", culture);
        }

        public void Dispose()
        {
            this.proxyPool.Dispose();
        }

        /// <summary>
        /// The delegated Kerberos service's endpoint: the section obrotro.deliveryservices/delegatedKerberosAuthentication,
        /// attribute address.
        /// </summary>
        public static KerberosAuthenticator FromConfiguration()
        {
            return new KerberosAuthenticator(ClientEndpoint.FromSection("obrotro.deliveryservices/delegatedKerberosAuthentication"));
        }
    }

    /// <summary>The section obrotro.deliveryservices/delegatedKerberosAuthentication.</summary>
    public class DelegatedKerberosAuthenticationSection : XmlConfigurationSection
    {
    }
}

namespace Obrotro.DeliveryServices.Authentication.Kerberos.Delegated
{
    /// <summary>
    /// The contract of the delegated Kerberos service: signs in a user by name (or by certificate) without a password.
    /// </summary>
    [ServiceContract(Namespace = "http://obrotro.com/deliveryservices/authentication/kerberos/delegated")]
    public interface IDelegatedKerberosAuthenticator
    {
        [OperationContract]
        AuthenticationResult Authenticate(string userPrincipalName, string clientRealm);

        [OperationContract]
        AuthenticationResult AuthenticateCertificate(byte[] userCertificate);
    }
}
