/*
 * Handles smart card logins over POST. The action checks that the site's configured authentication
 * methods include smart card and that IIS has already accepted a client certificate. It then
 * passes that certificate to the delegated Kerberos authenticator from the service locator, and
 * hands the resulting identity, security identifier and groups to the base Login. GetClaims builds
 * one extra claim from the same request certificate for the token service it is given.
 */
namespace Obrotro.Web.AuthControllers.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Web.Mvc;
    using Obrotro.DeliveryServices.Authentication.Kerberos;
    using Obrotro.DeliveryServices.Diagnostics;
    using Obrotro.DeliveryServices.Security.Authentication;
    using Obrotro.DeliveryServices.Security.Claims;
    using Obrotro.DeliveryServices.Security.Claims.Specializations;
    using Obrotro.DeliveryServices.Security.Tokens.Enum;
    using Obrotro.DeliveryServices.ServiceLocator;
    using Obrotro.Web.DeliveryServicesProxy.Config.Server;
    using Obrotro.Web.DeliveryServicesProxy.Logging;

    /// <summary>
    /// This controller is specifically for Smartcard authentication.  Inherits from WebServerAuthBaseController.
    /// </summary>
    public class SmartcardAuthController : WebServerAuthBaseController
    {
        /// <summary>
        /// Gets a value indicating what the authentication method name is.
        /// </summary>
        protected override string AuthMethodName
        {
            get { return "Kerberos"; }
        }

        /// <summary>
        /// Gets the method of authentication.
        /// </summary>
        protected override AuthenticationMethod AuthMethod
        {
            get { return AuthenticationMethod.Smartcard; }
        }

        /// <summary>
        /// The client authentication
        /// </summary>
        /// <returns>a view</returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Login()
        {
            // Every failure, thrown or returned, ends in the failure view, so this action never
            // lets an exception escape.
            try
            {
                var authConfig = Obrotro.Web.DeliveryServicesProxy.ConfigLoader.Configuration.GetServerSettings().Authentication;
                // The configured methods are converted to an enum list so the Smartcard check is a
                // plain Contains.
                var authMethods = authConfig.AuthMethods.ToAuthMethodList();

                if (!authMethods.Contains(AuthenticationMethod.Smartcard))
                {
                    AuthBaseController.AuthTraceSource.TraceEvent(TraceEventType.Error, 0, Tracer.FormatSupportMessage("Smart card authentication is not listed as an allowed authentication method for this site. Enable it for this site in StoreFront in order to use it."));
                    return this.SetupAuthFailureView();
                }

                // The certificate is the one IIS negotiated for this request. A null certificate
                // and one that is not present are both treated as a missing smart card.
                if (Request.ClientCertificate == null || !Request.ClientCertificate.IsPresent)
                {
                    AuthBaseController.AuthTraceSource.TraceEvent(TraceEventType.Error, 0, Tracer.FormatSupportMessage("No certificate present. To access this page the user must have already authenticated to IIS with a smart card."));
                    return this.SetupAuthFailureView();
                }

                var kerberosAuthenticator = ServiceLocation.GetInstance<IKerberosAuthenticator>("delegatedKerberosAuthenticator");
                // The casts select the overload that takes two string arguments, and both are
                // passed as null.
                var result = kerberosAuthenticator.Authenticate(Request.ClientCertificate, (string)null, (string)null);

                if (!result.IsSuccess())
                {
                    // A failed result carries no exception, so null is logged.
                    AuthBaseController.Logger.LogGeneralFailureDuringAuthentication(null);
                    return this.SetupAuthFailureView();
                }

                var upn = result.UserInfo;
                // UserInfo supplies the identity, security identifier and groups that base.Login
                // needs to continue the login.
                return base.Login(upn.UserIdentity, upn.UserSecurityIdentifier, upn.Groups.ToArray());
            }
            catch (Exception exception)
            {
                AuthBaseController.Logger.LogGeneralFailureDuringAuthentication(exception);
                return this.SetupAuthFailureView();
            }
        }

        /// <summary>
        /// A method to get the additional hasClientCertificate claim.
        /// </summary>
        /// <param name="service">The token service instance that will actually sign the token.</param>
        /// <returns>A list of claims.</returns>
        protected override List<Claim> GetClaims(Obrotro.DeliveryServices.Security.Tokens.Interfaces.ITokenService service)
        {
            // The claim is created with a null principal and uses the signing service's Id for
            // both of its middle arguments.
            var additionalClaims = new List<Claim>
                                        {
                                          HasClientCertificateClaim.CreateHasClientCertificateClaim((Obrotro.DeliveryServices.Security.Claims.Interfaces.IClaimsPrincipal)null, service.Id, service.Id, Request.ClientCertificate)
                                        };
            return additionalClaims;
        }
    }
}
