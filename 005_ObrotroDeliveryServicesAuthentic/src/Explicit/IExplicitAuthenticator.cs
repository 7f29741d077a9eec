/*
 * Declares the local authenticator interface and, with the same four operations, the WCF contract
 * of the delegated explicit service. Its endpoint comes from
 * DelegatedExplicitAuthenticationClientSettings, which the startup module passes to
 * DelegatedExplicitAuthenticator. ExplicitTracer supplies one shared tracer for this code.
 */
using System.ServiceModel;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Security.Authentication;
using Obrotro.DeliveryServices.Wcf.Configuration.Interfaces;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Interfaces
{
    /// <summary>
    /// Checks user names and passwords, and manages accounts where the back end allows it.
    /// </summary>
    public interface IExplicitAuthenticator
    {
        bool SupportsAccountManagement { get; }

        AuthenticationResult Authenticate(UserInfo userInfo, bool obtainExpiryInformation);

        UnlockAccountResult UnlockAccount(UserInfo userInfo);

        ChangePasswordResult ChangePassword(UserInfo userInfo, string oldPassword, string newPassword);

        ChangePasswordResult ResetPassword(UserInfo userInfo, string newPassword);
    }
}

namespace Obrotro.DeliveryServices.Authentication.Explicit.Delegated
{
    /// <summary>
    /// The contract of the delegated explicit authentication service, which checks passwords against the domain.
    /// </summary>
    [ServiceContract(Namespace = "http://obrotro.com/deliveryservices/authentication/explicit/delegated")]
    public interface IDelegatedExplicitAuthenticator
    {
        /// <summary>
        /// WCF operation names default to the method names under the contract namespace above, so
        /// renaming a method or changing the namespace stops it from matching the service it calls.
        /// </summary>
        [OperationContract]
        AuthenticationResult Authenticate(UserInfo userInfo, bool obtainExpiryInformation);

        [OperationContract]
        UnlockAccountResult UnlockAccount(UserInfo userInfo);

        [OperationContract]
        ChangePasswordResult ChangePassword(UserInfo userInfo, string oldPassword, string newPassword);

        [OperationContract]
        ChangePasswordResult ResetPassword(UserInfo userInfo, string newPassword);
    }
}

namespace Obrotro.DeliveryServices.Authentication.Explicit.Delegated.Configuration
{
    using Obrotro.DeliveryServices.Configuration.Helpers;
    using Obrotro.DeliveryServices.Wcf.Configuration;

    /// <summary>
    /// Where the delegated explicit authentication service is: the section
    /// obrotro.deliveryservices/delegatedExplicitAuthentication, attribute address (http:// or net.tcp://).
    /// </summary>
    public class DelegatedExplicitAuthenticationClientSettings
    {
        /// <summary>
        /// FromConfiguration passes this path to ClientEndpoint.FromSection, and each call builds
        /// new settings from it.
        /// </summary>
        public const string SectionPath = "obrotro.deliveryservices/delegatedExplicitAuthentication";

        public IClientEndpoint Endpoint { get; set; }

        public static DelegatedExplicitAuthenticationClientSettings FromConfiguration()
        {
            return new DelegatedExplicitAuthenticationClientSettings { Endpoint = ClientEndpoint.FromSection(SectionPath) };
        }
    }

    /// <summary>The section obrotro.deliveryservices/delegatedExplicitAuthentication.</summary>
    public class DelegatedExplicitAuthenticationSection : XmlConfigurationSection
    {
    }
}

namespace Obrotro.DeliveryServices.Authentication.Explicit.Diagnostics
{
    public static class ExplicitTracer
    {
        /// <summary>
        /// Created once when the class is first used and shared by all callers; its name is
        /// OBROTRO_PREFIX followed by ExplicitAuthentication.
        /// </summary>
        public static readonly Tracer Tracer = TracerManager.GetTracer(TracerManager.OBROTRO_PREFIX + "ExplicitAuthentication");
    }
}
