using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using Obrotro.Web.AuthControllers.Exceptions;

using Obrotro.StoreFrontConfiguration.Interfaces;
using Obrotro.DeliveryServicesClients.Authentication;
using Obrotro.DeliveryServicesClients.Authentication.ObrotroFederation;
using Obrotro.DeliveryServicesClients.Authentication.Exceptions;
using Obrotro.DeliveryServicesClients.Utilities;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Security.Messages.Exceptions;
using Obrotro.DeliveryServices.Security.Tokens.Enum;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.Web.DeliveryServicesProxy;
using Obrotro.Web.DeliveryServicesProxy.Config.Server;
using Obrotro.Web.Proxy.Filters;

using Obrotro.Web.TokenGenerator;

namespace Obrotro.Web.AuthControllers.Controllers
{
    /// <summary>
    /// Base controller class for federated authenticators.
    /// </summary>
    public abstract class FederatedAuthBaseController : AuthBaseController
    {
        private ITokenService tokenProducerService;
        private const string TokenProducerServiceDisplayName = "Receiver for Web Token Producer";

        /// <summary>
        /// Gets the method of authentication.
        /// </summary>
        protected abstract AuthenticationMethod AuthMethod { get; }

        /// <summary>
        /// Gets the token producer service, find by service display name.
        /// </summary>
        protected ITokenService TokenProducerService
        {
            get
            {
                // The lookup runs on first use and the result is cached per controller instance; a
                // null result is not cached, so the lookup repeats on each access until it returns
                // a service.
                return this.tokenProducerService ?? (this.tokenProducerService = TokenServiceHelper.GetTokenServiceByDisplayName(FederatedAuthBaseController.TokenProducerServiceDisplayName));
            }
        }

        /// <summary>
        /// This is a nonaction method to hide the underlying login action in the controller from external access
        /// </summary>
        /// <param name="claimsPrincipal">This is the decoded primary token which contains the claims identifying the user.</param>
        [NonAction]
        public virtual ActionResult Login(IClaimsPrincipal claimsPrincipal)
        {
            try
            {
                // A session created by this very request carries none of the state an earlier step
                // of the login left behind, so the attempt is rejected before any other work.
                if (Session.IsNewSession)
                {
                    throw new NoSessionForAuthenticationException();
                }

                // When an ICloudCustomer is registered, federation is skipped entirely and the
                // caller's Authorization header is used instead.
                var cloudCustomer = ServiceLocation.GetInstanceOrDefault<ICloudCustomer>();
                if (cloudCustomer != null)
                {
                    // bypass Authentication
                    string authorizationHeader = (Request.Headers["Authorization"] ?? string.Empty).Trim();
                    if (!string.IsNullOrEmpty(authorizationHeader))
                    {
                        var authorizationHeaderParts = authorizationHeader.Split(' ');
                        // Exactly two space-separated parts are required: "Bearer abc" gives the
                        // token "abc", but "Bearer  abc" splits into three parts and falls through
                        // to the failure view.
                        if (authorizationHeaderParts.Length == 2)
                        {
                            // we assume the authorization header comes already in Native format
                            AuthManager.NativeToken = authorizationHeaderParts[1];
                            return SetupAuthSuccessView(AuthMethod, AuthManager.CredentialUpdateInfo);
                        }
                    }

                    // A cloud customer with a missing or malformed header fails here without
                    // trying the federated path.
                    return this.SetupAuthFailureView();
                }

                // Discover Authentication Protocol and set it in the session state.
                EnumerateProtocolChoices(AuthManager.BootstrapChallenge);

                // Obtain the ObrotroFederation protocol, entry location.
                var federationProtocolChoice = this.GetFederationProtocolChoice();

                // Look up the protocol summary from AuthManager.
                var protocolSummary = AuthManager.ProtocolEnumerator;

                // Produce a token
                var realm = protocolSummary.TokenIssuingServiceChallenge.Realm;
                var tokenConsumer = AuthManager.TokenIssuingServiceUrl;
                // The realm, consumer and lifetime used to create the token are also given to the
                // authenticator below, so they must stay the same values.
                var tokenLifeTime = ConfigLoader.Configuration.GetServerSettings().Authentication.TokenLifeTime;
                var generatedToken = TokenGenerator.TokenGenerator.CreateToken(this.TokenProducerService, realm, tokenConsumer, tokenLifeTime, claimsPrincipal);

                var authenticator = new ObrotroFederationAuthenticator(federationProtocolChoice.Location, realm, tokenConsumer, tokenLifeTime);

                // Throws InvalidPrimaryTokenException when the result state is FAIL, which the
                // catch below turns into the failure view.
                this.AuthenticateInternal(authenticator, generatedToken);

                return this.SetupAuthSuccessView(this.AuthMethod, AuthManager.CredentialUpdateInfo);
            }
            catch (Exception e)
            {
                // Attaches the request URL to the exception so the loggers below can report which
                // request failed.
                if (Request != null && Request.Url != null)
                {
                    e.Data["AuthenticationControllerRequestUrl"] = Request.Url.ToString();
                }

                // Checks run in order and only the first matching type is logged; anything
                // unmatched goes to the general failure log.
                if (e is System.Net.WebException)
                {
                    AuthBaseController.Logger.LogNetworkFailureDuringAuthentication(e as System.Net.WebException);
                }
                else if (e is InvalidPrimaryTokenException)
                {
                    AuthBaseController.Logger.LogInvalidPrimaryToken(e);
                }
                else if (e is ProtocolNotAvailableException)
                {
                    AuthBaseController.Logger.LogFederatedProtocolNotAvailable(e);
                }
                else if (e is NullChallengeException)
                {
                    AuthBaseController.Logger.LogNullChallengeDuringProtocolEnumeration(e);
                }
                else if (e is RequestTokenResponseException || e is UnexpectedResponseContentTypeException)
                {
                    AuthBaseController.Logger.LogUnexpectedResponseDuringAuthentication(e);
                }
                else
                {
                    AuthBaseController.Logger.LogGeneralFailureDuringAuthentication(e);
                }
            }

            // There was an issue, credential updates are not supported so only needs main auth view.
            return this.SetupAuthFailureView();
        }

        /// <summary>
        /// Authenticates using the supplied authenticator and with the supplied federated generated token.
        /// </summary>
        /// <param name="authenticator">
        /// The authenticator to use.
        /// </param>
        /// <param name="generatedToken">
        /// The generated token.
        /// </param>
        private void AuthenticateInternal(ObrotroFederationAuthenticator authenticator, RequestTokenResponse generatedToken)
        {
            var headersToForward = HeadersHelper.GetHeadersToForwardToDS(this.Request);
            var authResult = authenticator.Authenticate(generatedToken, headersToForward);

            switch (authResult.State)
            {
                case AuthResultState.SUCCESS:
                    // Authentication passed, set appropriate session state and element data.

                    // Add authentication cookies
                    AuthCookie.Set(HttpContext);

                    // Record the primary token accquired.
                    AuthManager.SetPrimaryToken(authResult.RequestTokenResponse);

                    break;
                case AuthResultState.FAIL:
                    // The challenge reason becomes the exception message that is logged as an
                    // invalid primary token.
                    throw new InvalidPrimaryTokenException(authResult.Challenge.Reason);
            }
        }

        /// <summary>
        /// Gets the token choice for the Obrotro Federation Protocol.  Throws an exception if not available.
        /// </summary>
        /// <returns>
        /// The Obrotro Federation protocol.
        /// </returns>
        private RequestTokenChoice GetFederationProtocolChoice()
        {
            var protocolChoice = this.AuthManager.ProtocolEnumerator.FindProtocol("ObrotroFederation");

            // An empty location is rejected the same as a missing protocol, since the
            // authenticator needs an entry location.
            if (protocolChoice == null || string.IsNullOrEmpty(protocolChoice.Location))
            {
                throw new ProtocolNotAvailableException("ObrotroFederation");
            }

            return protocolChoice;
        }
    }
}
