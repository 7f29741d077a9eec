/*
 * Shared login for methods where the web server has already authenticated the user. A subclass
 * supplies the authentication method name and any extra claims. Login builds an authenticated
 * identity and a security identifier claim from the user and group SIDs, adds the subclass claims,
 * and creates the claims principal with TokenProducerService's factory. It then passes the
 * principal to the federated base Login.
 */
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Security.Claims;
using Obrotro.DeliveryServices.Security.Claims.Abstractions;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Claims.Specializations;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Security.Tokens;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.DeliveryServicesClients.Authentication.Exceptions;
using Obrotro.DeliveryServicesClients.TokenValidation;
using Obrotro.DeliveryServicesClients.Utilities;
using Obrotro.Web.AuthenticationManager;
using Obrotro.Web.Proxy.Filters;
using Obrotro.Web.Proxy.Utilities;
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using Obrotro.DeliveryServices.Security;

using Config = Obrotro.Web.DeliveryServicesProxy.Config;
using ConfigServer = Obrotro.Web.DeliveryServicesProxy.Config.Server;
using Obrotro.Web.DeliveryServicesProxy.Config.Server;
 
namespace Obrotro.Web.AuthControllers.Controllers
{
    public abstract class WebServerAuthBaseController : FederatedAuthBaseController
    {
        protected abstract String  AuthMethodName { get; }

        protected abstract List<Claim> GetClaims(ITokenService service);

        /// <summary>
        /// NonAction keeps MVC from routing requests to this method. Subclass actions call it after
        /// they have extracted the user from the request.
        /// </summary>
        [NonAction]
        public virtual ActionResult Login(string userName, string userSid, string[] groupSids)
        {
            // AuthMethodName becomes the identity's authentication type.
            // DomainPassthroughAuthController, for example, yields "IntegratedWindows".
            IIdentity identity = new IdentityBase(userName, AuthMethodName, authenticated: true);
            var claims = new List<Claim> ()
                          {
                              SecurityIdentifierClaim.CreateSecurityIdentiferClaim(claimsPrincipal: null,
                                    issuerId: TokenProducerService.Id,
                                    nameClaimIssuer: TokenProducerService.Id,
                                    sid: userSid,
                                    groupSids: groupSids)
                          };
            // The subclass claims are appended after the SID claim, so the SID claim is always
            // first in the list.
            claims.AddRange(GetClaims(TokenProducerService));

            IClaimsPrincipal claimsPrincipal = TokenProducerService.ClaimsPrincipalFactory.CreatePrincipal(identity, claims);

            try
            {
                return base.Login(claimsPrincipal);
            }
            catch (Exception ex)
            {
                // Every exception from the base login ends at the failure view. Only
                // NoSessionForAuthenticationException is logged here.
                if (ex is NoSessionForAuthenticationException)
                {
                    Logger.LogNoSessionForAuthenticationFailure(ex);
                }
            }

            return SetupAuthFailureView();
        }
    }
}
