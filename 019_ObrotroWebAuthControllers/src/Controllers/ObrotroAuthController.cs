/*
 * Completes an ObrotroAuth login for a claims principal that is assigned to the controller through
 * its settable properties. Login first turns a challenge previously received from the Delivery
 * Service into a typed exception. It then flushes cached service tokens, marks AuthManager as
 * using native tokens, and hands ClaimsPrincipal to the federated base Login. TokenManager is
 * resolved through the service locator the first time it is read.
 */
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Security.ObrotroAuth;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Claims.Specializations;
using Obrotro.DeliveryServices.Security.Tokens;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.DeliveryServicesClients.Authentication.Exceptions;
using Obrotro.DeliveryServicesClients.Utilities;
using Obrotro.Web.AuthenticationManager;
using System.Diagnostics;
using Obrotro.Web.DeliveryServicesProxy.Config.Server;
using System.Web.Mvc;
using System;

namespace Obrotro.Web.AuthControllers.Controllers
{
    public class ObrotroAuthController : FederatedAuthBaseController, 
        IObrotroAuthConsumer
    {
        [AcceptVerbs(HttpVerbs.Post)]
        [ClearLastReceivedChallenge(Order=1)]
        [ClaimsAuthRequired(new string[] { }, Order=2)]
        public ActionResult Login()
        {
            // If a challenge was received from the Delivery Service, handle it, below
            CheckForPreviousChallengeFromDS();

            // At this point, it's authentication-principal association time...
            try
            {
                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, SessionId + " Login: ObrotroAuth login attempt started.");

                // Always flush the local, cached tokens first...
                AuthManager.FlushServiceTokens();

                // Only native tokens are used here
                AuthManager.IsUsingNativeToken = true;

                // Login
                return base.Login(ClaimsPrincipal);
            }
            catch (Exception ex)
            {
                Logger.LogGeneralFailureDuringAuthentication(ex);
            }

            // Reached only after an exception from the token flush or the base login was caught
            // and logged.
            return SetupAuthFailureView();
        }

        private void CheckForPreviousChallengeFromDS()
        {
            var challenge = AuthManager.LastChallengeReceived;
            if (challenge == null)
            {
                return;
            }

            // Known reason strings map to specific exceptions, for example "badpassword" throws
            // BadPasswordException. Any other reason returns without throwing, and the login goes
            // ahead.
            switch (challenge.Reason)
            {
                case "passwordClaimNotFound":
                    throw new PasswordNotFoundException();
                case "badaccount":
                    throw new BadAccountException();
                case "badpassword":
                    throw new BadPasswordException();
                case "invalidtoken":
                    throw new InvalidTokenException();
                case "gatewayclaimsinconsistent":
                    throw new GatewayClaimsInconsistentException();
                default:
                    return;
            }
        }

        ITokenManager tokenManager;
        public ITokenManager TokenManager
        {
            get
            {
                // The manager is resolved from ServiceLocation on the first read and cached in the
                // field for later reads.
                return tokenManager = tokenManager ?? ServiceLocation.GetInstance<ITokenManager>();
            }
        }

        public IClaimsPrincipal ClaimsPrincipal
        {
            get;
            set;
        }

        public ITokenService TokenService
        {
            get; 
            set;
        }

        public IToken AuthenticationToken
        {
            get; 
            set; 
        }

        protected override AuthenticationMethod AuthMethod
        {
            get { return AuthenticationMethod.ObrotroAuth; }
        }
    }
}
