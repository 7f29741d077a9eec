/*
 * Authenticates a caller whose request carries a request token and gateway authorization
 * parameters, and answers with either an XML token response or a forbidden result. The constructor
 * resolves the protocol manager, Explicit factory, provider and settings from the service locator,
 * and throws ConfigurationErrorsException if one is missing. AuthorizationParameters,
 * GallaVikWebService, RequestToken and ClaimsFactory are not set by the constructor, so they must
 * be assigned before an action runs. The attribute Order values set the sequence of those filters.
 * Each action may call the gateway web service for AccessInfoEx, validates the user with or
 * without a password, adds gateway and access-info claims on success and clears any session before
 * replying.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Obrotro.Authentication.UserCredentialServices;
using Obrotro.DeliveryServices.Authentication.GallaVik.Client;
using Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Abstractions;
using Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Interfaces;
using Obrotro.DeliveryServices.Authentication.GallaVik.Controllers.ActionResults;
using Obrotro.DeliveryServices.Authentication.GallaVik.Controllers.Attributes;
using Obrotro.DeliveryServices.Authentication.GallaVik.Exceptions;
using Obrotro.DeliveryServices.Authentication.GallaVik.Fas;
using Obrotro.DeliveryServices.Authentication.GallaVik.Properties;
using Obrotro.DeliveryServices.Authentication.Explicit.Core;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Configuration;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Interfaces;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.MvcHelpers.Attributes;
using Obrotro.DeliveryServices.Authentication.Fas;
using Obrotro.DeliveryServices.Authentication.Kerberos;
using Obrotro.DeliveryServices.Authentication.Services.Framework.ProtocolChoices.Interfaces;
using Obrotro.DeliveryServices.Authentication.Services.Framework.ProtocolChoices.Policy;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Mvc.Controllers;
using Obrotro.DeliveryServices.Mvc.Controllers.ActionResults;
using Obrotro.DeliveryServices.Mvc.Controllers.Attributes;
using Obrotro.DeliveryServices.Mvc.Route;
using Obrotro.DeliveryServices.Security;
using Obrotro.DeliveryServices.Security.Authentication;
using Obrotro.DeliveryServices.Security.Authentication.Configuration;
using Obrotro.DeliveryServices.Security.Authentication.Exceptions;
using Obrotro.DeliveryServices.Security.Claims;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Claims.Specializations.AccessGateway;
using Obrotro.DeliveryServices.Security.Claims.Specializations.Fas;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Security.Messages.Attributes;
using Obrotro.DeliveryServices.Security.Messages.Extensions;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;
using Obrotro.DeliveryServices.ServiceLocator;

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Controllers
{
    /// <summary>
    /// The GallaVik Authentication Controller implementing authentication methods.
    /// </summary>
    [OutputCache(CacheProfile = "NoCache")]
    [SessionState(System.Web.SessionState.SessionStateBehavior.Disabled)]
    public class GallaVikController : BaseMvcController, IRequestTokenConsumer, IExplicitLogicConsumer,
        IRequestContentTypeHolder, IGallaVikAuthorizationConsumer, IGallaVikWebServiceConsumer, IClaimsFactoryHolder
    {
        /// <summary>
        /// The protocol name
        /// </summary>
        public const string AuthenticationProtocolName = "GallaVik";

        /// <summary>
        /// Name of the Change Password action.
        /// </summary>
        private const string ChangePasswordActionName = "StartChangePassword";

        /// <summary>
        /// The Controller Name
        /// </summary>
        private const string ChangePasswordController = "ChangePassword";

        /// <summary>
        /// Constructor initializing most C#-injectable dependencies via the Service Locator.
        /// </summary>
        public GallaVikController()
        {
            // Create Issuing token service
            var protocolbuilder = ServiceLocation.GetInstanceOrDefault<IProtocolChoicesManager>();
            // The protocol manager is required: without it the constructor traces an error and
            // throws, so no controller instance is ever built without a token issuing service.
            if (null != protocolbuilder)
            {
                TokenIssuingService = protocolbuilder.IssuingTokenService;
                // Issuer is get-only and is set only here; AdditonalClaims and
                // GatewayClaimFromFoundGateway pass it as both issuer arguments of the claims they
                // create.
                Issuer = TokenIssuingService.Id;
            }
            else
            {
                TraceHelper.Tracer.WriteError("No Protocols Manager found in Service Locator");
                throw new ConfigurationErrorsException(Resources.NoProtocolsManager);
            }

            // Each controller instance gets its own IExplicit from CreateInstance; the public
            // setter on ExplicitLogic lets it be replaced after construction.
            var explicitFactory = ServiceLocation.GetInstanceOrDefault<ExplicitFactory>();
            if (null == explicitFactory)
            {
                TraceHelper.Tracer.WriteError("No Explicit factory found in Service Locator");
                throw new ConfigurationErrorsException(Resources.NoExplicitProvider);
            }
            ExplicitLogic = explicitFactory.CreateInstance();

            // Provider is get-only, so this is the one place it can be assigned.
            Provider = ServiceLocation.GetInstanceOrDefault<IGallaVikProvider>();
            if (null == Provider)
            {
                TraceHelper.Tracer.WriteError("No Obrotro AG Web Service provider found in Service Locator");
                throw new ConfigurationErrorsException(Resources.NoAGWebServiceProvider);
            }

            // Settings supplies AllowsPasswordlessSso and CredentialValidationMode, which
            // Authenticate uses to choose between the password and passwordless paths.
            Settings = ServiceLocation.GetInstance<GallaVikSettings>();
            if (null == Settings)
            {
                TraceHelper.Tracer.WriteError("No Obrotro AG Basic configuration settings found in Service Locator");
                throw new ConfigurationErrorsException(Resources.NoGallaVikSettings);
            }

            // Reached only after all four dependencies have been resolved.
            TraceHelper.Tracer.WriteVerbose("GallaVik controller created");
        }


        #region IGallaVikAuthorizationConsumer

        /// <summary>
        /// Gets the authorization parameters.
        /// </summary>
        /// <value>
        /// The authorization parmaters.
        /// </value>
        public IDictionary<string, string> AuthorizationParameters { get; set; }

        /// <summary>
        /// Gets or sets the obrotro ag basic web service.
        /// </summary>
        /// <value>
        /// The obrotro ag basic web service.
        /// </value>
        public IGallaVikWebService GallaVikWebService { get; set; }

        /// <summary>
        /// Gets the provider.
        /// </summary>
        /// <value>
        /// The provider.
        /// </value>
        public IGallaVikProvider Provider { get; }

        #endregion
        #region IGallaVikControllerProperties

        /// <summary>
        /// Gets the issuer.
        /// </summary>
        /// <value>
        /// The issuer.
        /// </value>
        private string Issuer { get; }

        /// <summary>
        /// Gets or sets the explicit logic.
        /// </summary>
        /// <value>
        /// The explicit logic.
        /// </value>
        public IExplicit ExplicitLogic { get; set; }


        /// <summary>
        /// Gets or sets the type of the request content.
        /// </summary>
        /// <value>
        /// The type of the request content.
        /// </value>
        public string RequestContentType { get; set; }

        /// <summary>
        /// Gets or sets the request token.
        /// </summary>
        /// <value>
        /// The request token.
        /// </value>
        public RequestToken RequestToken { get; set; }

        /// <summary>
        /// Gets or sets the token issuing service.
        /// </summary>
        /// <value>
        /// The token issuing service.
        /// </value>
        public ITokenService TokenIssuingService { get; set; }

        /// <summary>
        /// Gets or sets the settings.
        /// </summary>
        /// <value>
        /// The settings.
        /// </value>
        public GallaVikSettings Settings { get; set; }

        /// <summary>
        /// Gets or sets the claims factory.
        /// </summary>
        /// <value>
        /// The claims factory.
        /// </value>
        public IClaimsFactory ClaimsFactory { get; set; }

        #endregion

        #region Action Methods
        /// <summary>
        /// Password-capable entry point. If the gateway has web services, a successful AccessInfo
        /// callback is mandatory; if not, a non-empty password is mandatory. Examples: password
        /// "x", callback succeeds, mode WebServiceOnlyFallbackAccepted goes to
        /// AuthenticateWithoutPassword; the same under any other mode goes to
        /// AuthenticateWithPassword with the access info. No password, no web services gives
        /// MissingRequiredAuthorizationHeaderKey. No password, callback succeeds, passwordless SSO
        /// off reaches AuthenticateWithPassword with a null password, and Explicit decides the
        /// result.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        [AcceptRequestContentTypes(new[] { ControllerConstants.ContentTypes.RequestTokenXml }, Order = 1)]
        [AcceptResponseContentTypes(new[] { ControllerConstants.ContentTypes.RequestTokenResponseXml }, Order = 2)]
        [ProtocolEnabledAttribute(ProtocolName = AuthenticationProtocolName, Order = 3)]
        [RequestTokenConsumer(Order = 4)]
        [GallaVikAuthorizationHeader(PasswordRequired = true, Order = 5)]
        [GallaVikWebServiceConsumerAttribute(Order = 6)]
        [ExplicitLogicConsumerAttribute(Order = 7)]
        [ClaimsFactoryAttribute(Order = 8)]
        public ActionResult Authenticate()
        {
            // Every failure inside the try, including ones from the helper methods, ends as a
            // forbidden result from AuthenticationFailureView instead of escaping the action.
            try
            {
                TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage("Performing Obrotro AG Basic authentication."));

                //Extract AG request data
                var sessionId = this.AuthorizationParameters[GallaVikAuthorizationHeaderAttribute.AGSessionIdKey];
                // Session id and username are read with the indexer, so a missing key throws
                // KeyNotFoundException and is reported through the general catch as
                // SsoFailure.Unknown.
                var username = this.AuthorizationParameters[GallaVikAuthorizationHeaderAttribute.AGUserNameKey];
                // Password and domain are optional keys here and become null when absent, even
                // though this action's header attribute is marked PasswordRequired.
                var password = this.AuthorizationParameters.ContainsKey(GallaVikAuthorizationHeaderAttribute.AGPasswordKey) ?
                    this.AuthorizationParameters[GallaVikAuthorizationHeaderAttribute.AGPasswordKey] : null;
                var domain = this.AuthorizationParameters.ContainsKey(GallaVikAuthorizationHeaderAttribute.AGDomainKey) ?
                    this.AuthorizationParameters[GallaVikAuthorizationHeaderAttribute.AGDomainKey] : null;
                // An empty password counts the same as a missing one, so "" never reaches Explicit
                // as a real password unless the password path is chosen for other reasons.
                var passwordProvided = !string.IsNullOrEmpty(password);
                
                // Should we callback?
                AccessInfoEx accessInfo = null;
                // Whether the gateway exposes web services decides which input is mandatory: the
                // callback result or the password.
                if (this.GallaVikWebService.Gateway.HasWebServices)
                {
                    // PerformCallback returns null only when the service returns no result;
                    // exceptions from the call are handled by the catch blocks below.
                    accessInfo = this.PerformCallback(sessionId, username, domain);
                    //If HasWebServices is enabled and we're unable to get the info to do the access check, let's stop
                    var nocallback = accessInfo == null;
                    if (nocallback)
                    {
                        return AuthenticationFailureView(SsoFailure.WebServiceCommsFailed, null);
                    }
                }
                else
                {
                    //If HasWebServices is disabled, let's kick this back.
                    //It means they didn't provide enough info and we can't do anything about it.
                    if (!passwordProvided)
                    {
                        return AuthenticationFailureView(SsoFailure.MissingRequiredAuthorizationHeaderKey, null);
                    }
                }

                //If no password is supplied and passwordless SSO is allowed, or the password is supplied and the
                //validation mode accepts the web service alone, then let's push them through.
                if ((!passwordProvided && Settings.AllowsPasswordlessSso) ||
                    (passwordProvided && accessInfo != null && Settings.CredentialValidationMode == CredentialValidationMode.WebServiceOnlyFallbackAccepted))
                {
                    // Two cases skip the password check: no password with passwordless SSO
                    // allowed, or a password with the WebServiceOnlyFallbackAccepted mode, where
                    // the supplied password is ignored. Both cases need a successful web service
                    // callback, so accessInfo is set here.
                    return AuthenticateWithoutPassword(username, domain, accessInfo);
                }
                else
                {
                    //Otherwise validate the supplied password using Explicit.
                    return AuthenticateWithPassword(username, domain, password, accessInfo);
                }
            }
            catch (AGException agex)
            {
                // An AGException raised anywhere in the try is reported as
                // WebServiceCallbackFailed, kept apart from all other errors, which become
                // Unknown.
                LogHelper.AGWebServiceFailed(agex);
                return AuthenticationFailureView(SsoFailure.WebServiceCallbackFailed, null);
            }
            catch (Exception ex)
            {
                LogHelper.AuthenticationFailed(ex);
                return AuthenticationFailureView(SsoFailure.Unknown, null);
            }
        }

        /// <summary>
        /// Authenticates a user for whom no password is required.
        /// </summary>
        /// <returns>An action result.</returns>
        [AcceptVerbs(HttpVerbs.Post)]
        [AcceptRequestContentTypes(new[] { ControllerConstants.ContentTypes.RequestTokenXml }, Order = 1)]
        [AcceptResponseContentTypes(new[] { ControllerConstants.ContentTypes.RequestTokenResponseXml }, Order = 2)]
        [ProtocolEnabledAttribute(ProtocolName = AuthenticationProtocolName, Order = 3)]
        [RequestTokenConsumer(Order = 4)]
        [GallaVikAuthorizationHeader(PasswordRequired = false, Order = 5)]
        [GallaVikWebServiceConsumerAttribute(Order = 6)]
        [ExplicitLogicConsumer(Order = 7)]
        [ClaimsFactoryAttribute(Order = 8)]
        public ActionResult AuthenticateNoPassword()
        {
            // Passwordless entry point: the password key is never read, and the gateway callback
            // must succeed. Unlike Authenticate, it goes to AuthenticateWithoutPassword without
            // checking Settings.AllowsPasswordlessSso or CredentialValidationMode.
            try
            {
                //Extract AG request data
                var sessionId = this.AuthorizationParameters[GallaVikAuthorizationHeaderAttribute.AGSessionIdKey];
                // As in Authenticate, a missing session id or username key throws and ends as
                // SsoFailure.Unknown; domain stays optional.
                var username = this.AuthorizationParameters[GallaVikAuthorizationHeaderAttribute.AGUserNameKey];
                var domain = this.AuthorizationParameters.ContainsKey(GallaVikAuthorizationHeaderAttribute.AGDomainKey) ?
                    this.AuthorizationParameters[GallaVikAuthorizationHeaderAttribute.AGDomainKey] : null;

                // Username and domain are written to the trace in plain text; a null domain
                // appears as an empty value.
                TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage("Performing Obrotro AG Basic authentication requiring no password. Username: " + username + " Domain: " + domain + "."));

                // HasWebServices must only be enabled
                if (!this.GallaVikWebService.Gateway.HasWebServices)
                {
                    // Without web services there is no way to obtain access info for a
                    // passwordless logon, so the gateway is reported as misconfigured.
                    return AuthenticationFailureView(SsoFailure.GatewayMisconfigured, null);
                }
                else
                {
                    // accessInfo is checked for null just below, so AuthenticateWithoutPassword
                    // never receives null from this action.
                    AccessInfoEx accessInfo = this.PerformCallback(sessionId, username, domain);
                    // If the callback failed at this point, then this failed
                    if (null == accessInfo)
                    {
                        return AuthenticationFailureView(SsoFailure.WebServiceCommsFailed, null);
                    }
                    return AuthenticateWithoutPassword(username, domain, accessInfo);
                }
            }
            catch (MissingDomainException)
            {
                // Only this action maps MissingDomainException, logging an empty domain and
                // returning BadCredentials with the localized MissingDomain text. In Authenticate
                // the same exception would fall to the Unknown branch.
                LogHelper.LogInvalidDomain(string.Empty);
                var localizedFailure = KerberosAuthenticator.GetLocalizedError(AuthenticationStatus.MissingDomain, GetLocale());
                return AuthenticationFailureView(SsoFailure.BadCredentials, localizedFailure);
            }
            catch (AGException agex)
            {
                LogHelper.AGWebServiceFailed(agex);
                return AuthenticationFailureView(SsoFailure.WebServiceCallbackFailed, null);
            }
            catch (Exception ex)
            {
                LogHelper.AuthenticationFailed(ex);
                return AuthenticationFailureView(SsoFailure.Unknown, null);
            }
        }
        
        #endregion

        #region Support methods

        /// <summary>
        /// Authenticates with password.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="domain">The domain.</param>
        /// <param name="password">The password.</param>
        /// <param name="accessInfo">The access information.</param>
        /// <returns>An action result.</returns>
        private ActionResult AuthenticateWithPassword(string username, string domain, string password, AccessInfoEx accessInfo)
        {
            // The trace records only whether a password was supplied, never its value.
            TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage(
                $"Performing Obrotro AG Basic authentication requiring password. Username: '{username}' Domain: '{domain}' Password was supplied: {!string.IsNullOrEmpty(password)}."));

            // accessInfo may be null here when the gateway has no web services; then no
            // access-info claim is added and any collected evidence is empty.
            var authResult = ExplicitLogic.Authenticate(username, domain, password);
            if (authResult.IsSuccess())
            {
                TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage("Obrotro AG Basic authentication completed successfully for '" + username + "'."));
                // Logon evidence is stored on the HttpContext before the success response is
                // built.
                this.ExtractAndStoreEvidence(accessInfo);
                return this.AuthenticationSuccessView(authResult, AdditonalClaims(accessInfo));
            }

            TraceHelper.Tracer.WriteWarning(Tracer.FormatSupportMessage(
                $"Obrotro AG Basic authentication failed for '{username}', the status being reported is: '{authResult.AuthenticationStatus}'"));

            // InvalidDomain gets its own log entry; every other failure status is logged as a
            // general credential failure with username and domain.
            if (authResult.AuthenticationStatus == AuthenticationStatus.InvalidDomain)
            {
                LogHelper.LogInvalidDomain(domain);
            }
            else
            {
                LogHelper.LogGeneralCredentialFailure(authResult.AuthenticationStatus, username, domain);
            }

            // Localized error text comes from KerberosAuthenticator even on this Explicit-based
            // path; GetLocale may pass null when the request lists no languages.
            var localizedError = KerberosAuthenticator.GetLocalizedError(authResult.AuthenticationStatus, GetLocale());
            return this.AuthenticationFailureView(SsoFailure.BadCredentials, localizedError);
        }

        /// <summary>
        /// Authenticates without password.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="domain">The domain.</param>
        /// <param name="accessInfo">The access information.</param>
        /// <returns>An ActionResult</returns>
        private ActionResult AuthenticateWithoutPassword(string username, string domain, AccessInfoEx accessInfo)
        {
            // Every caller passes a non-null accessInfo: Authenticate reaches here only after a
            // successful callback, because with no password and no web services it has already
            // returned, and AuthenticateNoPassword checks for null first.
            TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage("Performing Obrotro AG Basic authentication Kerberos not requiring password. " +
                                                "Username: '" + username + "'."));

            // The username is combined with the supplied domain, falling back to the default
            // domain from the Explicit settings, to form the identity used for the restriction
            // check and Kerberos.
            var userInfo = UserInfo.Parse(username, domain, ExplicitLogic.Settings.DefaultDomain, null, false);
            try
            {
                // The domain restriction runs before Kerberos, so a user from a disallowed domain
                // is rejected without an authentication attempt. Only InvalidDomainException is
                // handled here; other exceptions reach the action's catch blocks.
                ExplicitLogic.PerformDomainRestriction(userInfo);
                TraceHelper.Tracer.WriteVerbose("[Authenticate] Domain restriction test: PASSED");
            }
            catch (InvalidDomainException)
            {
                LogHelper.LogInvalidDomain(domain);
                var localizedFailure = KerberosAuthenticator.GetLocalizedError(AuthenticationStatus.InvalidDomain, GetLocale());
                return AuthenticationFailureView(SsoFailure.BadCredentials, localizedFailure);
            }

            // The Kerberos authenticator is resolved on each call and is given the parsed user
            // identity and null as its second argument.
            var authResult = ServiceLocation.GetInstance<IKerberosAuthenticator>().Authenticate(userInfo.UserIdentity, null);
            if (authResult.IsSuccess())
            {
                // The success event is logged only at Verbose level; when no
                // AuthenticationSettings is registered the level defaults to Normal and nothing is
                // logged.
                var logLevel = ServiceLocation.GetInstanceOrDefault<AuthenticationSettings>()?.LoggingLevel ?? AuthenticationSettings.LogLevel.Normal;
                if (logLevel == AuthenticationSettings.LogLevel.Verbose)
                {
                    LogHelper.LogAuthenticationSucceeded(username, domain);
                }

                // Evidence is stored before the response is built, as on the password path.
                ExtractAndStoreEvidence(accessInfo);

                TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage("Obrotro AG Basic authentication Kerberos not requiring password completed " +
                                                    "successfully for '" + username + "'."));

                // The result passed to the success view is the Kerberos result, so its
                // PasswordInfo drives GetCredentialUpdateInfo here.
                return AuthenticationSuccessView(authResult, AdditonalClaims(accessInfo));
            }


            TraceHelper.Tracer.WriteWarning(Tracer.FormatSupportMessage(
                $"Obrotro AG Basic authentication Kerberos not requiring password failed for '{username}', the status being reported is: '{authResult.AuthenticationStatus}'"));

            // Failure handling mirrors AuthenticateWithPassword: InvalidDomain logged separately,
            // all other statuses as general credential failures.
            if (authResult.AuthenticationStatus == AuthenticationStatus.InvalidDomain)
            {
                LogHelper.LogInvalidDomain(domain);
            }
            else
            {
                LogHelper.LogGeneralCredentialFailure(authResult.AuthenticationStatus, username, domain);
            }

            // Every failed Kerberos status is reported as BadCredentials; only the localized text
            // carries the specific status.
            var localizedError = KerberosAuthenticator.GetLocalizedError(authResult.AuthenticationStatus, GetLocale());
            return AuthenticationFailureView(SsoFailure.BadCredentials, localizedError);
        }

        /// <summary>
        /// Performs the callback.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <param name="username">The username.</param>
        /// <param name="domain">The domain.</param>
        /// <returns>The accessInfo.</returns>
        private AccessInfoEx PerformCallback(string sessionId, string username, string domain)
        {
            // Shared by both actions; the trace names the user but not the session id.
            TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage("Obrotro AG Basic authentication performing AccessInfo callback for user " + username + " Gateway session data."));

            // Exceptions from GetAccessInfo are not caught here and go to the calling action's
            // catch, where AGException becomes WebServiceCallbackFailed.
            var result = GallaVikWebService.GetAccessInfo(sessionId, username, domain);
            if (null == result)
            {
                // A null result is logged as a communications failure and passed on as null, which
                // the callers turn into WebServiceCommsFailed.
                LogHelper.AGWebServiceCommsFailed();
                return null;
            }

            TraceHelper.Tracer.WriteInformation("Obrotro AG Basic authentication callback successfully fetched Access conditions.");
            return result;
        }

        /// <summary>
        /// Always returns a non-null object, which RequestTokenResponseFactory requires, since it
        /// throws ArgumentNullException for a null update info. The change-password URL and expiry
        /// are filled in only when PasswordInfo exists, reports CanChangePassword, and the Explicit
        /// settings set AllowUserPasswordChange to Allowed.
        /// </summary>
        private CredentialUpdateInfo GetCredentialUpdateInfo(AuthenticationResult authResult)
        {
            var updateInfo = new CredentialUpdateInfo();

            if (authResult.PasswordInfo != null && authResult.PasswordInfo.CanChangePassword
                                                && ExplicitLogic.Settings.AllowUserPasswordChange == AllowPasswordChangeValue.Allowed)
            {
                // The resolver builds an absolute URL from the current request context, so the
                // link points back at this host.
                var routeResolver = new MvcAbsoluteRouteResolver(ControllerContext.RequestContext);
                var route = new RouteValueDictionary
                {
                    { ControllerConstants.MvcRouteValueKeys.Action, ChangePasswordActionName },
                    { ControllerConstants.MvcRouteValueKeys.Controller, ChangePasswordController }
                };
                // The route is resolved by its named entry with the ChangePassword controller and
                // StartChangePassword action; if it cannot be resolved, UpdateServiceUrl is left
                // unset and no link is offered.
                var start = routeResolver.ResolveRoute(route, "ChangePassword.StartChangePassword");
                if (start != null)
                {
                    updateInfo.UpdateServiceUrl = start;
                }

                // Expiry is set only when a warning exists; otherwise the update info carries no
                // expiration time.
                if (authResult.PasswordInfo.PasswordExpiryWarning != null)
                {
                    updateInfo.SetExpirationTime(authResult.PasswordInfo.PasswordExpiryWarning.ExpiryTime);
                }
            }

            return updateInfo;
        }

        /// <summary>
        /// Add the claims.
        /// </summary>
        /// <param name="accessInfo">The access information.</param>
        /// <returns>The additional claims.</returns>
        private IEnumerable<Claim> AdditonalClaims(AccessInfo accessInfo)
        {
            // Gateway Claim
            var claims = new List<Claim>
            {
                GatewayClaimFromFoundGateway(this.GallaVikWebService.Gateway)
            };


            // ADD Access Info
            if (accessInfo != null)
            {
                // The access-info claim is added only when a callback succeeded; it uses Issuer
                // for both issuer arguments, like the gateway claim.
                claims.Add(HasAccessInfoClaim.CreateHasAccessInfoClaim(null, Issuer, Issuer, accessInfo));
            }

            // WhereNotNull drops a null gateway claim. For example, with no gateway but with
            // access info, the result holds only the access-info claim; with neither, it is empty.
            return claims.WhereNotNull();
        }

        /// <summary>
        /// Returns null instead of throwing when there is no gateway or no cluster name, and
        /// AdditonalClaims filters that null out.
        /// </summary>
        private Claim GatewayClaimFromFoundGateway(AccessGateway accessGateway)
        {
            if (null == accessGateway)
            {
                TraceHelper.Tracer.WriteWarning("[GatewayClaim] No Access Gateway found?");
                return null;
            }

            if (string.IsNullOrEmpty(accessGateway.Cluster))
            {
                TraceHelper.Tracer.WriteWarning("[GatewayClaim] AccessGateway.Cluster is null or empty");
                return null;
            }

            TraceHelper.Tracer.WriteVerbose("Creating Gateway Claim");
            // Gateway evidence is converted to the claims type first; missing evidence gives a
            // claim with null evidence.
            return GatewayClaim.CreateGatewayClaim(null, this.Issuer, this.Issuer, accessGateway.Cluster, this.TransformGatewayEvidence(accessGateway.Evidence));
        }

        private void ExtractAndStoreEvidence(AccessInfoEx accessInfo)
        {
            // Evidence is collected only when AuthenticationSettings is registered and
            // CollectFasEvidence is true; a missing settings object counts as false.
            var collectEvidence = ServiceLocation.GetInstanceOrDefault<AuthenticationSettings>()?.CollectFasEvidence ?? false;
            if (!collectEvidence)
            {
                return;
            }
            if (null == accessInfo)
            {
                // When collection is on, an evidence object is always stored: an empty
                // LogonEvidence replaces a null accessInfo or a null LogonEvidence on it.
                HttpContext.SetLogonEvidence(new LogonEvidence());
            }
            else
            {
                HttpContext.SetLogonEvidence(accessInfo.LogonEvidence ?? new LogonEvidence());
            }
        }

        /// <summary>
        /// Logout from all sessions.
        /// </summary>
        /// <returns>An action result.</returns>
        [AcceptVerbs(HttpVerbs.Get)]
        public ActionResult Logout()
        {
            //The AG will call every valid endpoint.  Provide the minimum response required.
            return new HttpStatusActionResult(HttpStatusCode.OK);
        }

        /// <summary>
        /// Authentication success view.
        /// </summary>
        /// <param name="authResult">The result of authentication.</param>
        /// <param name="additionalClaims">The additional claims.</param>
        /// <returns>An action result.</returns>
        protected ActionResult AuthenticationSuccessView(AuthenticationResult authResult, IEnumerable<Claim> additionalClaims)
        {
            // The controller disables session state, so Session may be null; it is cleared and
            // abandoned only when present.
            if (null != Session)
            {
                Session.Clear();
                Session.Abandon();
            }

            try
            {
                // GetCredentialUpdateInfo runs inside this try, and the factory's Create builds
                // the token response that is written as XML with the token response content type.
                return Xml(new RequestTokenResponseFactory(this.TokenIssuingService, this.HttpContext, this.RequestToken, authResult, additionalClaims,
                    GetCredentialUpdateInfo(authResult), ClaimsFactory).Create(), ControllerConstants.ContentTypes.RequestTokenResponseXml);
            }
            catch (FaultException<FederatedAuthenticationServerFault> ex)
            {
                // Only FederatedAuthenticationServerFault faults are caught here: reason codes 6
                // and 7 become BadCredentials, and any other code becomes Unknown. Other
                // exceptions go to the action's catch blocks.
                var ssoFailure = ex.Detail.Reason == 7 ||
                                 ex.Detail.Reason == 6
                    ? SsoFailure.BadCredentials
                    : SsoFailure.Unknown;

                // The forbidden result carries no localized message on this path.
                return new GallaVikForbiddenActionResult(ssoFailure, null);
            }
        }

        /// <summary>
        /// Authentication failure view
        /// </summary>
        /// <param name="ssoReason">The Reduced SSO descript of the problem</param>
        /// <param name="authReason">The authentication failure specifics</param>
        /// <returns>Issues the 403 back to the user</returns>
        protected ActionResult AuthenticationFailureView(string ssoReason, string authReason)
        {
            // Same session cleanup as the success view, so either result leaves no session data
            // behind.
            if (null != Session)
            {
                Session.Clear();
                Session.Abandon();
            }

            // Both reasons go into the forbidden result; callers pass null for authReason when
            // there is no localized text.
            return new GallaVikForbiddenActionResult(ssoReason, authReason);
        }

        /// <summary>
        /// Converts between the configuration and claims types named GatewayEvidence, which share
        /// the same five header fields.
        /// </summary>
        private Obrotro.DeliveryServices.Security.Claims.Specializations.AccessGateway.GatewayEvidence TransformGatewayEvidence(
            Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Interfaces.GatewayEvidence evidence)
        {
            // Null in gives null out, so a gateway without evidence still yields a gateway claim.
            if (null == evidence)
                return null;
            // All five fields are copied unchanged; a new field on either type needs adding here.
            return new Obrotro.DeliveryServices.Security.Claims.Specializations.AccessGateway.GatewayEvidence
            {
                GatewayHeader = evidence.GatewayHeader,
                GatewayVipHeader = evidence.GatewayVipHeader,
                RemoteServer = evidence.RemoteServer,
                XforwardedForHeader = evidence.XforwardedForHeader,
                GatewayTrustCertRefHeader = evidence.GatewayTrustCertRefHeader
            };
        }

        /// <summary>
        /// Gets the locale.
        /// </summary>
        /// <returns>The cultureInfo.</returns>
        private CultureInfo GetLocale()
        {
            // Uses the first parsed language only; for example, a request preferring fr-FR then en
            // yields fr-FR.
            var userLanguages = LocaliserConsumerAttribute.ParseUserLanguages(Request.UserLanguages);
            if (userLanguages == null || userLanguages.Length == 0)
            {
                // A null culture is passed on to GetLocalizedError when the request lists no
                // usable languages.
                return null;
            }

            return userLanguages[0];
        }
        #endregion
    }
}
