/*
 * Logs the user off at the identity provider through a GET endpoint. Logoff reads the logoff
 * information held by the AuthManager that is assigned to this controller. It ends the local
 * session and then redirects the browser to the provider's web logoff URL. Missing logoff
 * information or any failure is logged and answered with HTTP 500.
 */
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServicesClients.Authentication.Explicit;
using Obrotro.Web.AuthControllers.Helpers;
using Obrotro.Web.AuthControllers.Logging;
using Obrotro.Web.AuthenticationManager;
using Obrotro.Web.Proxy.Filters;
using Obrotro.Web.Proxy.Utilities;
using System.Diagnostics;
using System.ComponentModel;
using System.Web.Mvc;
using System;
using System.Net;

namespace Obrotro.Web.AuthControllers.Controllers
{
    [Localizable(false)] // Classes/methods/properties should not have Localizable(true)
    [OutputCache(CacheProfile = "NoCache")]
    [EncodingFilter]
    [AuthManagerConsumer]
    public class IdpLogoffController : Controller, IAuthManagerConsumer
    {
        protected static readonly TraceSource AuthTraceSource = new TraceSource("Obrotro.Web.DeliveryServicesProxy.Authentication");
        protected static readonly AuthManagerLogger Logger = new AuthManagerLogger(AuthTraceSource);

        public AuthManager AuthManager { get; set; }

        [AcceptVerbs(HttpVerbs.Get)]
        [AuthCookieAttribute]
        public ActionResult Logoff()
        {
            try
            {
                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, SessionId + ": IDP Logoff: called");
                // The logoff information is copied to a local variable before TerminateSession
                // runs, so the redirect uses the value captured here.
                LogoffInformation logoffInfo = AuthManager.LogoffInformation;

                // Validation happens before TerminateSession. When there is no logoff info, or its
                // URL is blank, the session is left intact and the caller gets a 500.
                if (logoffInfo == null || String.IsNullOrWhiteSpace(logoffInfo.WebLogoffUrl))
                {
                    throw new Exception("IDP Logoff called with empty / null logoff URL in session.");
                }

                AuthManager.TerminateSession(HttpContext);
                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, SessionId + ": IDP Logoff: exiting.");

                return new AuthenticationLogoffIdpRedirectActionResult(logoffInfo.WebLogoffUrl);
            }
            catch (Exception ex)
            {
                Logger.LogLogoffFailure(ex);
            }
            return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
        }

        /// <summary>
        /// Returns a string representing a session ID, or "no session Id:"
        /// </summary>
        protected string SessionId
        {
            get
            {
                if (HttpContext.Session != null)
                {
                    return HttpContext.Session.SessionID;
                }
                else
                {
                    // Used as the session ID text in trace messages when the context has no
                    // session.
                    return "no session Id:";
                }
            }
        }

        public static string GetRelativeIdpLoggoffEndpointUrl()
        {
            // This path pairs the controller name "IdpLogoff" with its "Logoff" action.
            return "IdpLogoff/Logoff";
        }
    }
}
