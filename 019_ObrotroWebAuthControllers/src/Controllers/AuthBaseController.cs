using System;
using System.Diagnostics;
using System.Web.Mvc;
using System.ComponentModel;
using System.Collections.Generic;

using Obrotro.Web.Proxy.Filters;
using Obrotro.DeliveryServices.ServiceLocator.Interfaces;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Security.ObrotroAuth.Utilities;
using Obrotro.DeliveryServicesClients.Utilities;

using Obrotro.Web.StoreProxy.Controllers;
using Obrotro.Web.AuthenticationManager;
using Obrotro.Web.DeliveryServicesProxy;
using Obrotro.Web.DeliveryServicesProxy.Config.Server;
using Obrotro.Web.DeliveryServicesProxy.Config.Web;
using Obrotro.Web.DeliveryServicesProxy.Logging;
using Obrotro.Web.DeliveryServicesProxy.Utilities;

using Obrotro.DeliveryServicesClients.TokenValidation.Exceptions;
using Obrotro.DeliveryServicesClients.TokenValidation.Models;

using Obrotro.DeliveryServicesClients.Authentication;
using Obrotro.DeliveryServicesClients.Authentication.Faults;
using Obrotro.DeliveryServicesClients.Authentication.Exceptions;
using Obrotro.DeliveryServicesClients.Authentication.Explicit;
using Obrotro.DeliveryServicesClients.Authentication.IntegratedWindows;
using Obrotro.DeliveryServicesClients.Authentication.ProtocolEnumerator;

using Obrotro.Web.AuthControllers.Logging;
using Obrotro.Web.AuthControllers.Helpers;
using Obrotro.Web.AuthControllers.Properties;

namespace Obrotro.Web.AuthControllers.Controllers
{
	/// <summary>
	/// Every auth controller inherits these filters: CSRF token check, HTTPS requirement, no output
	/// caching and auth-manager handling.
	/// </summary>
	[CsrfToken]
	[IsUsingHttps]
	[OutputCache(CacheProfile="NoCache")]
	[AuthManagerConsumer]
	[EncodingFilter]
	[Localizable(false)]
	public class AuthBaseController : BaseRfwController, IAuthManagerConsumer, IAuthTokenProvider
	{
		// Trace source
		#region FIELDS
		
		protected static readonly TraceSource AuthTraceSource = new TraceSource("Obrotro.Web.DeliveryServicesProxy.Authentication");

        /// <summary>
        /// One logger is shared by every controller instance and request.
        /// </summary>
        protected static readonly AuthManagerLogger Logger = new AuthManagerLogger(AuthTraceSource);
        #endregion

        #region PROPERTIES
        /// <summary>
        /// The per-session auth manager that holds the protocol enumerator, token issuing URL and
        /// primary token.
        /// </summary>
        public AuthManager AuthManager { get; set; }
        #endregion

        #region METHODS

        /// <summary>
        /// Invoked by the AuthManagerConsumerAttribute implementation to ensures the primary token is defined.
        /// </summary>
        /// <returns>Primary token if it exists</returns>
        [NonAction]
        public string GetAuthToken()
        {
            // This uses the session's auth manager taken from HttpContext, not the AuthManager
            // property.
            AuthManager managerDetails = AuthenticationManager.AuthManager.GetAuthManager(HttpContext);
            return managerDetails.PrimaryToken;
        }

        /// <summary>
        /// Invoked by the controller to ensure the protocol enumerator has the protocol choices and is updated
        /// </summary>
        /// <param name="challenge"></param>
        protected void EnumerateProtocolChoices(ObrotroAuthChallenge challenge)
        {
            try
            {
                // Read once so the verbose traces below all use the same session id value.
                string sessionId = SessionId;
                ProtocolEnumerator enumerator = AuthManager.ProtocolEnumerator;

                // Do we already have the protocol choices?  If so, no need to enumerate them.
                RequestTokenChoices protocolChoices = enumerator.ProtocolChoices;

                // Choices are cached per session in the enumerator; only a non-empty list counts
                // as cached, so an empty list is enumerated again.
                if ((protocolChoices != null) && (protocolChoices.Choices != null) && (protocolChoices.Choices.Count > 0))
                {
                    // No need to re-enumerate - use the protocol enumerator as-is
                    string choices = protocolChoices.Choices.ToArrayString(", ");
                    AuthTraceSource.TraceInformation(AddSessionIdToSupportMessage(String.Format("Returning {0} previously cached protocol choices: {1}.", protocolChoices.Choices.Count, choices)));
                    return;
                }

                // If the challenge was not supplied when controller method entry is invoked, then it
                // must be obtained.
                if (challenge == null)
                {
                    // With no challenge supplied, asking the token validation service for a claims
                    // principal with no token returns a challenge through the out parameter.
                    string tokenValidationUrl = ServerSettings.TokenValidationService.Url;
                    AuthManager.TokenClaimsEnumerator.GetClaimsPrincipal(tokenValidationUrl, null, out challenge);
                }

                // If the challenge is null then the protocol enumeration will not be available
                if (challenge == null) 
                {
                    AuthTraceSource.TraceEvent(TraceEventType.Warning, 0, AddSessionIdToSupportMessage("There is no challenge, unable to proceed"));
                    // Thrown so the catch below logs it under its own id before rethrowing; the
                    // general catch does not see it.
                    throw new NullChallengeException();
                }

                // On first call to this class to build the protocol enumerator, the STS url should be unkown - so set
                // it since this is the first guaranteed non-null call to supply this value.
                if (AuthManager.TokenIssuingServiceUrl == null)
                {
                    // Only the first location in the challenge is used, and only if no issuing URL
                    // is set yet, so later challenges never replace it.
                    AuthManager.TokenIssuingServiceUrl = challenge.Locations[0];
                }

                // Initialize protocol enumerator
                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, sessionId + " - EnumerateProtocolChoices: Initializing ProtocolsServiceClient.");

                // Token Lifetime
                TimeSpan tokenLifeTime = ConfigLoader.Configuration.GetServerSettings().Authentication.TokenLifeTime;
                    
                // Headers
                IDictionary<string, string> headers = HeadersHelper.GetHeadersToForwardToDS(Request);
                    
                // Now initialize the enumerator to call the service.
                enumerator.Initialize(challenge, tokenLifeTime, tokenLifeTime, headers);

                // Get the protocol choices by invoking the enumerator
                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, sessionId + " - EnumerateProtocolChoices: Getting protocols list.");
                // Fills enumerator.ProtocolChoices; a failure here goes to the general catch,
                // which logs and rethrows.
                enumerator.GetProtocolListForService();
                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, sessionId + " - EnumerateProtocolChoices: Completed protocols list.");

                // Check the freshly enumerated protocol choices
                protocolChoices = enumerator.ProtocolChoices;
                if ((protocolChoices == null) || (protocolChoices.Choices == null) || (protocolChoices.Choices.Count == 0))
                {
                    AuthTraceSource.TraceEvent(TraceEventType.Warning, 0, 
                        AddSessionIdToSupportMessage("No protocols available, consult the web.config for the Receiver for Web site and ensure the authMethods section is not empty"));
                    // An empty list is only traced, not thrown, so the caller must still check for
                    // having no choices.
                    return;
                }

                // Success
                string realChoices = protocolChoices.Choices.ToArrayString(", ");
                AuthTraceSource.TraceInformation(AddSessionIdToSupportMessage("Available protocol choices are: " +realChoices));
            }
            catch (NullChallengeException exception)
            {
                Logger.LogNullChallengeDuringProtocolEnumeration(exception);
                // Rethrow keeps the original stack trace after logging.
                throw;
            }
            catch (Exception exception)
            {
                Logger.LogFailureToEnumerateAuthenticationProtocols(exception);
                throw;
            }
        }

        /// <summary>
        /// Retrieves the session ID from the controller context - if no session ID all is available then
        /// return a predefined no-session-id string.
        /// </summary>
        protected string SessionId
        {
            get
            {
                // Session is null when session state is off for the request, so a fixed marker is
                // returned in place of an id.
                if (HttpContext.Session != null)
                {
                    return HttpContext.Session.SessionID;
                }
                return "no session Id:";
            }
        }

        protected string AddSessionIdToSupportMessage(string supportMessage)
        {
            // The session id is added to every support message so trace lines can be matched to
            // one sign-in.
            return Tracer.FormatSupportMessage(supportMessage + " [Session ID: " + SessionId + "]");
        }

        /// <summary>
        /// Get the server configuration
        /// </summary>
        protected ServerSettings ServerSettings
        {
            // Read from the configuration each time; nothing is cached here.
            get { return ConfigLoader.Configuration.GetServerSettings(); }
        }

        /// <summary>
        /// Invokes the error view - in this case with generic failure message
        /// </summary>
        /// <returns>ActionResult for error view - this is returned from controler</returns>
        protected ActionResult SetupAuthFailureView()
        {
            // "fatalerror" is the message key used when no specific failure message is supplied.
            return SetupAuthFailureView("fatalerror");
        }

        /// <summary>
        /// Invokes the error view with specific message
        /// </summary>
        /// <param name="message">Failure message</param>
        /// <returns>ActionResult for error view - this is returned from controler</returns>
        protected ActionResult SetupAuthFailureView(string message)
        {
            ViewData["Result"] = "Fail";
            ViewData["Message"] = message;

            return View("AuthFailure");
        }

        /// <summary>
        /// Method to set the view data to the different xml fields (e.g. Name and Password xml) and return the corresponding View.
        /// </summary>
        /// <param name="authenticationMethod">Authentication method used</param>
        /// <returns>ActionResult for success view - this is returned from controler</returns>
        public ActionResult SetupAuthSuccessView(AuthenticationMethod authenticationMethod, CredentialUpdateInformation credentialUpdateInformation)
        {
            return SetupAuthSuccessView(authenticationMethod, credentialUpdateInformation, null);
        }

        /// <summary>
        /// Method to set the view data to the different xml fields (e.g. Name and Password xml) and return the corresponding View.
        /// </summary>
        /// <param name="authenticationMethod">Authentication method used</param>
        /// <returns>ActionResult for success view - this is returned from controler</returns>
        public ActionResult SetupAuthSuccessView(AuthenticationMethod authenticationMethod, CredentialUpdateInformation credentialUpdateInformation, LogoffInformation logoffInformation)
        {
            // The view receives the enum member name, e.g. "Explicit", not its numeric value.
            ViewData["AuthType"] = Enum.GetName(typeof(AuthenticationMethod), authenticationMethod);

            // Assume change password and expiry notification are disabled, and the time remaining is zero
            ViewData["IsChangePasswordEnabled"] = false;
            ViewData["IsExpiryNotificationEnabled"] = false;
            ViewData["TimeRemaining"] = 0;

            ViewData["IsWebLogoffUrlProvided"] = false;

            // Update with real information
            if (credentialUpdateInformation != null)
            {
                ViewData["IsChangePasswordEnabled"] = credentialUpdateInformation.IsChangePasswordEnabled;
                ViewData["IsExpiryNotificationEnabled"] = credentialUpdateInformation.IsExpiryNotificationEnabled;
                ViewData["TimeRemaining"] = credentialUpdateInformation.TimeRemaining;
            }

            // Set the web logoff URL if it exists (only the Forms auth controller will set this value)
            if (logoffInformation != null)
            {
                ViewData["IsWebLogoffUrlProvided"] = logoffInformation.IsLogoffUrlProvided;
                // WebLogoffUrl is set only when logoff information is given; otherwise the view
                // sees just IsWebLogoffUrlProvided as false.
                ViewData["WebLogoffUrl"] = logoffInformation.RelativeLogoffEndPointUrl;
            }

            return View("AuthSuccess");
        }

        /// <summary>
        /// Method to set the view data to the Self-Service Account Manager and return the corresponding View.
        /// </summary>
        /// <param name="allowed">If password has expired</param>
        /// <param name="selfServiceAccountManagementUrl">selfServiceAccountManagement Url</param>
        /// <returns>ActionResult for change password view - this is returned from controler</returns>
        public ActionResult SetupSelfServiceAccountManagementStatusView(bool allowed, string selfServiceAccountManagementUrl)
        {
            ViewData["AllowSelfServiceAccountManagement"] = allowed;

            // The URL is stored only when self-service is allowed, so the view must check the flag
            // before reading it.
            if (allowed)
            {
                ViewData["SelfServiceAccountManagementURL"] = selfServiceAccountManagementUrl;
            }

            return View("SelfServiceAccountManagementStatus");
        }
        #endregion
    }
}
