/*
 * Completes sign-in for a user arriving through the gateway. Login refuses requests whose session
 * was just created. It then looks up the GallaVik protocol among the enumerated choices and builds
 * an AGAuthenticator from that choice's location, the token issuing service realm and URL, and the
 * configured token lifetime. On success it sets the auth cookie, stores the primary token and
 * shows the success view. A challenge result is returned as is. Each kind of exception is logged
 * by its own catch, and all of them end in the failure view.
 */
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Diagnostics;

using Obrotro.DeliveryServicesClients.Authentication;
using Obrotro.DeliveryServicesClients.Authentication.AG;
using Obrotro.DeliveryServicesClients.Authentication.Exceptions;
using Obrotro.DeliveryServicesClients.Authentication.ProtocolEnumerator;

using Obrotro.Web.DeliveryServicesProxy.Config.Server;

using Obrotro.Web.AuthControllers.Exceptions;
 
using Obrotro.Web.Proxy.Filters;
using System;
using System.Diagnostics;
using System.Web.Mvc;
                                    
namespace Obrotro.Web.AuthControllers.Controllers
{            
    /// <summary>
    /// Signs in a user already authenticated at the remote-access gateway, using the
    /// GallaVik protocol.
    /// </summary>
    public class GatewayAuthController : AuthBaseController
    {
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Login()
        {
            try
            {            
                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, SessionId + " GetAgAuthResult: AG login attempt started.");

                // A session created by this very request carries no earlier state, so the login is
                // refused. The matching catch logs it as a no-session failure.
                if (Session.IsNewSession)
                {
                    throw new NoSessionForAuthenticationException();
                }

                // The configured token lifetime becomes the lifetime requested for the primary
                // token.
                TimeSpan ptLifetime = ServerSettings.Authentication.TokenLifeTime;

                RequestTokenChoice agChallenge = AuthManager.ProtocolEnumerator.FindProtocol("GallaVik");

                // FindProtocol returns null when the enumerated choices hold no GallaVik protocol.
                // This surfaces as ProtocolNotAvailableException.
                if (agChallenge == null)
                {
                    throw new ProtocolNotAvailableException("GallaVik");
                }

                var authenticator = new AGAuthenticator(agChallenge.Location, AuthManager.ProtocolEnumerator.TokenIssuingServiceChallenge.Realm, AuthManager.TokenIssuingServiceUrl, ptLifetime);

                bool gatewayAuthenticatedUser;
                // Authenticate also reports, through gatewayAuthenticatedUser, whether the gateway
                // itself authenticated the user. This flag drives the header set below.
                var agResult =  authenticator.Authenticate(Request, out gatewayAuthenticatedUser);
                switch (agResult.Result)
                {
                    case AuthResultState.AuthenticationSuccess :
                        AuthCookie.Set(HttpContext);
                        AuthManager.SetPrimaryToken(agResult.RequestTokenResponse);     

                        // Tell the client when the user was logged on without a password...
                        if (!gatewayAuthenticatedUser)
                        {
                            // The header is added only on success, and only when the gateway flag
                            // came back false.
                            Response.AddHeader("X-Obrotro-GatewayLoginWithoutPassword", "true"); 
                        }

                        return SetupAuthSuccessView(AuthenticationMethod.Gateway, AuthManager.CredentialUpdateInfo);
                    case AuthResultState.ChallengeReceived :
                        // The authenticator supplies a ready-made action result for the challenge,
                        // which goes back to the client unchanged.
                        return agResult.ChallengeActionResult;  
                    // Any other state is traced with its numeric value and rethrown with the state
                    // in Exception.Data. The general catch then logs it as a login failure.
                    default :
                        AuthTraceSource.TraceEvent(TraceEventType.Error,0, AddSessionIdToSupportMessage("AG client authentication returned unknown enum code. Check for errors on the gateway used for this site: " + (int)agResult.Result));
                        var exception = new Exception("Unknown / unhandled AGAuthenticationResultState received!");
                        exception.Data["AGAuthenticationResultState"] = agResult.Result;
                        throw  exception;              
                }
            }
            catch (AGAuthenticatorException ex)
            {
                Logger.LogAGBasicLoginFailure(ex);
            }
            catch (NoSessionForAuthenticationException  ex)
            {
                Logger.LogNoSessionForAuthenticationFailure(ex);
            }
            catch (InvalidPrimaryTokenException ex)
            {
                Logger.LogInvalidPrimaryToken(ex);
            }
            catch (ProtocolNotAvailableException ex)
            {
                Logger.LogAGBasicProtocolNotAvailable(ex);
            }
            catch (Exception ex)
            {
                Logger.LogAGBasicLoginFailure(ex);
            }
            // Reached only through one of the catches, because every switch case either returns or
            // throws.
            return SetupAuthFailureView();
        }
    }
}
