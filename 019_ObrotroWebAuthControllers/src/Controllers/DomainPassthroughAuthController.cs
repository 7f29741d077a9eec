/*
 * Signs in a user already authenticated by Integrated Windows Authentication on the web server.
 * Login takes the WindowsIdentity from the request and checks that DomainPassthrough is enabled in
 * server settings. It then passes the user name, user SID and group SIDs to the shared Login in
 * WebServerAuthBaseController, which builds the claims principal. A missing identity, a disabled
 * method or any exception ends in the authentication failure view.
 */
using Obrotro.DeliveryServices.Security.Claims;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using System.Web.Mvc;

using Config = Obrotro.Web.DeliveryServicesProxy.Config;

namespace Obrotro.Web.AuthControllers.Controllers
{
    public class DomainPassthroughAuthController : WebServerAuthBaseController
    {
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Login()
        {
            try
            {
                var windowsUser = User.Identity as WindowsIdentity;

                var authMethods = Obrotro.Web.DeliveryServicesProxy.ConfigLoader.Configuration.GetServerSettings()
                                         .Authentication.AuthMethods.ToAuthMethodList();

                // An identity whose User SID is null is rejected the same way as a request that
                // carries no Windows identity.
                if (windowsUser == null || windowsUser.User == null)
                {
                    AuthTraceSource.TraceEvent(TraceEventType.Warning, 0, AddSessionIdToSupportMessage("No user identity found by the Integrated Windows Authentication endpoint. Check StoreFront and IIS configuration."));
                    return SetupAuthFailureView();
                }
                else if (!authMethods.Contains(DeliveryServicesProxy.Config.Server.AuthenticationMethod.DomainPassthrough))
                {
                    AuthTraceSource.TraceEvent(TraceEventType.Error, 0, AddSessionIdToSupportMessage("Integrated Windows Authentication is not listed as a supported authentication method for this site. Enable it for this site in StoreFront in order to use it."));
                    return SetupAuthFailureView();
                }
                else
                {
                    // Group SIDs are passed as their string values, or as an empty array when
                    // Groups is null.
                    var groupSids = windowsUser.Groups != null ? windowsUser.Groups.Select(sid => sid.Value).ToArray() : new string[0];
                    return base.Login(windowsUser.Name, windowsUser.User.Value, groupSids);
                }
            }
            catch (Exception ex)
            {
                Logger.LogGeneralFailureDuringAuthentication(ex);
                return SetupAuthFailureView();
            }
        }  

        protected override string AuthMethodName
        {
            // The base Login uses this as the authentication type of the identity it builds.
            get { return "IntegratedWindows"; } 
        }

        protected override Config.Server.AuthenticationMethod AuthMethod
        {
            get { return Config.Server.AuthenticationMethod.DomainPassthrough; }
        }

        protected override List<Claim> GetClaims( ITokenService service)
        {
            // No claims are added beyond the security identifier claim that the base Login always
            // creates.
            return new List<Claim>();
        }                  
    }
}
