/*
 * Client-side WCF proxy that forwards each contract call unchanged to the channel ClientBase
 * opens, so results and faults come straight from the remote authenticator.
 */
using System.ServiceModel;
using Obrotro.DeliveryServices.Security.Authentication;
using System.ServiceModel.Channels;

namespace Obrotro.DeliveryServices.Authentication.Kerberos.Delegated.Client
{
    public class DelegatedKerberosAuthenticationClientProxy : ClientBase<IDelegatedKerberosAuthenticator>, IDelegatedKerberosAuthenticator
    {
        /// <summary>
        /// Binding and address come from the application's configured client endpoint for this
        /// contract.
        /// </summary>
        public DelegatedKerberosAuthenticationClientProxy() : base () {}

        /// <summary>
        /// Lets callers set binding and address in code instead of configuration.
        /// </summary>
        public DelegatedKerberosAuthenticationClientProxy(Binding binding, EndpointAddress endpointAddress) : base (binding, endpointAddress) {}

        public AuthenticationResult Authenticate(string userPrincipalName, string clientRealm)
        {
            return Channel.Authenticate(userPrincipalName, clientRealm);
        }

        public AuthenticationResult AuthenticateCertificate(byte[] userCertificate)
        {
            return Channel.AuthenticateCertificate(userCertificate);
        }
    }
}
