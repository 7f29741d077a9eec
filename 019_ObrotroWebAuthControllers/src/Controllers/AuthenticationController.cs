/*
 * Builds the list of sign-in methods offered to Receiver, returns the signed-in user's display
 * name, and logs the user off. GetAuthMethods matches the protocol choices the token issuing
 * service advertises against the methods enabled in server settings, and turns each match into a
 * name and URL for the "AuthMethods" view. GetUserName reads the name from AuthManager, or from
 * the Token Validation Service when none is held yet. While doing so it follows token challenges
 * until it gets a principal or has to pass a challenge back to the client. Logoff ends the
 * AuthManager session and returns a logoff result, or HTTP 500 if that fails.
 */
using System.Net;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Security.Claims.Xml;
using Obrotro.DeliveryServices.PerformanceCounters;
using Obrotro.DeliveryServicesClients.Utilities;
using Obrotro.DeliveryServicesClients.TokenValidation;
using Obrotro.Web.AuthControllers.Helpers;
using Obrotro.Web.AuthenticationManager;
using Obrotro.Web.Proxy.Filters;
using Obrotro.Web.Proxy.Utilities;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Web.Mvc;
using System;

using Config = Obrotro.Web.DeliveryServicesProxy.Config;

namespace Obrotro.Web.AuthControllers.Controllers
{
    public class AuthenticationController : AuthBaseController
    {
        /// <summary>
        /// A "Forms-" protocol choice is offered when either GenericForms or Certificate is
        /// enabled, so the code tests this pair by intersection rather than with a single Contains.
        /// </summary>
        private static readonly Config.Server.AuthenticationMethod[] GenericForms =
        {
            Config.Server.AuthenticationMethod.GenericForms,
            Config.Server.AuthenticationMethod.Certificate
        };

        /// <summary>
        /// Reads ProtocolEnumerator.ProtocolChoices in enumeration order. The view lists methods in
        /// that same order, and ObrotroAuth is always the final entry.
        /// </summary>
        [DiscoveryComplete]
        [AcceptVerbs(HttpVerbs.Post)]     
        public ActionResult GetAuthMethods()
        {
            List<AuthMethodsViewModel> list = new List<AuthMethodsViewModel>();

            try
            {
                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, SessionId + " - Login: called");
                // The empty catch below discards any failure here, so the loop still reads
                // whatever ProtocolChoices holds after this call.
                EnumerateProtocolChoices(AuthManager.BootstrapChallenge);
            }
            catch
            {}

            // Url.Action produces URLs under the application path. The resolver turns each one
            // into a path relative to Request.ApplicationPath before it goes into the view model.
            ApplicationRelativeUrlResolver resolver = new ApplicationRelativeUrlResolver(Request.ApplicationPath);

            // These are the methods enabled in configuration. A protocol choice that maps to a
            // method missing from this list is skipped.
            List<Config.Server.AuthenticationMethod> authMethods = ServerSettings.Authentication.AuthMethods.ToAuthMethodList();

            // Populate user-visible authentication methods into values expected by Receiver
            foreach (RequestTokenChoice choice in AuthManager.ProtocolEnumerator.ProtocolChoices.Choices)
            {
                // ExplicitForms and CustomForms are legacy method names
                // They are here for compatibility reasons and are treated the same way
                // as ExplicitForms.
                if (choice.Protocol == "ExplicitForms" || choice.Protocol == "CustomForms")
                {
                    // Both legacy names are shown only when ExplicitForms itself is enabled.
                    if (authMethods.Contains(Config.Server.AuthenticationMethod.ExplicitForms))
                    {
                        // This prevents duplicates. If the service offers both "ExplicitForms" and
                        // "CustomForms", the first adds one ExplicitForms entry and the second is
                        // only traced.
                        if (list.All(m => m.Name != Config.Server.AuthenticationMethod.ExplicitForms.ToString()))
                        {
                            list.Add(new AuthMethodsViewModel
                            {
                                Name = Config.Server.AuthenticationMethod.ExplicitForms.ToString(),
                                Url = resolver.ToRelativePath(Url.Action("Login", "ExplicitAuth"))
                            });
                        }
                        else
                        {
                            AuthTraceSource.TraceInformation(Tracer.FormatSupportMessage("Not adding " + choice.Protocol + " as an Explicit Forms Authentication protocol has already been added to the list of auth methods."));
                        }
                    }
                }


                else if (choice.Protocol.StartsWith("Forms-", StringComparison.OrdinalIgnoreCase) && authMethods.Intersect(GenericForms).Any())
                {
                    // Only the first "Forms-" choice gets an entry, and its protocol name travels
                    // as the Id route value. For example, with "Forms-A" then "Forms-B", the list
                    // holds one GenericForms entry with Id "Forms-A", and "Forms-B" is only
                    // traced.
                    if (list.All(m => m.Name != Config.Server.AuthenticationMethod.GenericForms.ToString()))
                    {
                        list.Add(new AuthMethodsViewModel
                        {
                            Name = Config.Server.AuthenticationMethod.GenericForms.ToString(),
                            Url = resolver.ToRelativePath(Url.Action("Login", "ExplicitAuth", new { Id = choice.Protocol }))
                        });
                    }
                    else
                    {
                        AuthTraceSource.TraceInformation(Tracer.FormatSupportMessage("Not adding " + choice.Protocol + " as a Generic Forms Authentication protocol has already been added to the list of auth methods."));
                    }
                }
                else if (choice.Protocol == "GallaVik" && authMethods.Contains(Config.Server.AuthenticationMethod.Gateway))
                {
                    list.Add(new AuthMethodsViewModel
                    {
                        Name = Config.Server.AuthenticationMethod.Gateway.ToString(),
                        Url = resolver.ToRelativePath(Url.Action("Login", "GatewayAuth"))
                    });
                }
                else if (choice.Protocol == "ObrotroFederation")
                {
                    // A single "ObrotroFederation" choice can produce up to two entries.
                    // DomainPassthrough and Smartcard are each checked on their own, in that
                    // order.
                    if (authMethods.Contains(Config.Server.AuthenticationMethod.DomainPassthrough))
                    {
                        list.Add(new AuthMethodsViewModel
                            {
                                Name = Config.Server.AuthenticationMethod.DomainPassthrough.ToString(),
                                Url = resolver.ToRelativePath(Url.Action("Login", "DomainPassthroughAuth"))
                            });
                    }
                    if (authMethods.Contains(Config.Server.AuthenticationMethod.Smartcard))
                    {
                        list.Add(new AuthMethodsViewModel
                            {
                                Name = Config.Server.AuthenticationMethod.Smartcard.ToString(),
                                Url = resolver.ToRelativePath(Url.Action("Login", "SmartcardAuth"))
                            });
                    }
                }
                else if (choice.Protocol == "HttpBasic")
                {
                    // HttpBasic is listed as SubsequentCredsUpdateAccess without consulting
                    // authMethods.
                    list.Add(new AuthMethodsViewModel
                        {
                            Name = Config.Server.AuthenticationMethod.SubsequentCredsUpdateAccess.ToString(),
                            Url = resolver.ToRelativePath(Url.Action("Login", "PostCredentialsAuth"))
                        });
                }
            }

            // ObrotroAuth is always appended last, even when no protocol choices were found.
            list.Add(new AuthMethodsViewModel
                {
                    Name = Config.Server.AuthenticationMethod.ObrotroAuth.ToString(),
                    Url = resolver.ToRelativePath(Url.Action("Login", "ObrotroAuth"))
                });

            return View("AuthMethods", list);
        }

        /// <summary>
        /// The name is stored in AuthManager.UserDisplayName once found, so later calls in the same
        /// session skip the Token Validation Service entirely.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        [AuthCookieAttribute]
        [AuthToken]
        public ActionResult GetUserName()
        {
            try
            {
                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, SessionId + ": GetUserName: called");

                if (string.IsNullOrEmpty(AuthManager.UserDisplayName))
                {
                    AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, SessionId + ": GetUserName: getting user name from the Token Validation Service.");

                    string tokenValidationUrl = ServerSettings.TokenValidationService.Url;
                    string tokenString = AuthManager.GetTokenString(tokenValidationUrl);
                    Principal tokenClaimsPrincipal;
                    ObrotroAuthChallenge tokenChallenge;
                    // Each pass asks for the claims principal using the current token string. A
                    // challenge is handed to ProcessAuthChallenge, which either supplies a new
                    // tokenString for the next pass or yields a challenge for the client. The loop
                    // ends once a pass returns no challenge.
                    do
                    {
                        tokenClaimsPrincipal = AuthManager.TokenClaimsEnumerator.GetClaimsPrincipal(tokenValidationUrl, tokenString, out tokenChallenge);
                        if (tokenChallenge != null)
                        {
                            WebReceiverChallenge wrChallenge;
                            AuthManager.ProcessAuthChallenge(HttpContext, tokenChallenge, ServerSettings.Authentication.LocationUrl, TimeSpan.FromMinutes(5), out tokenString, out wrChallenge);
                            if (wrChallenge != null)
                            {
                                AuthTraceSource.TraceInformation(AddSessionIdToSupportMessage("Returning Web Proxy challenge with reason " + wrChallenge.Reason));
                                // The Web Proxy challenge is returned directly as this action's
                                // result, and no user name is stored.
                                return wrChallenge;
                            }
                        }
                    } while (tokenChallenge != null);

                    string displayName = tokenClaimsPrincipal.GetDisplayName();
                    // Prefers the display name claim and falls back to the identity name when
                    // GetDisplayName returns null.
                    string userName = displayName ?? tokenClaimsPrincipal.Identity.Name;
                    AuthManager.UserDisplayName = userName;
                }

                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, SessionId + ": GetUserName: exiting");
                return Content(AuthManager.UserDisplayName, "text/plain");
            }
            catch (Exception ex)
            {
                Logger.LogUserNameFailure(ex);
                // Any failure still yields a plain-text reply, carrying the logon user name
                // instead of the display name.
                return Content(AuthManager.LogonUsername, "text/plain");
            }
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [AuthCookieAttribute]
        public ActionResult Logoff()
        {
            try
            {
                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, SessionId + ": Logoff: called");
                AuthManager.TerminateSession(HttpContext);
                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, SessionId + ": Logoff: exiting");

                return new AuthenticationLogoffActionResult();
            }
            catch (Exception ex)
            {
                Logger.LogLogoffFailure(ex);
            }
            // Reached only after an exception was caught and logged. A successful logoff returns
            // earlier.
            return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
        }
    }
}
