using System;
using System.Linq;
using System.Net;
using System.Web.Mvc;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Claims.Xml;
using Obrotro.DeliveryServicesClients.Utilities;
using Obrotro.Web.AuthenticationManager;
using Obrotro.Web.DeliveryServicesProxy;
using Obrotro.Web.Proxy.Utilities;

namespace Obrotro.DeliveryServices.Security.ObrotroAuth
{
    /// <summary>A controller that is handed the principal of the token its request brought (ClaimsAuthRequiredAttribute).</summary>
    public interface IObrotroAuthConsumer
    {
        IClaimsPrincipal ClaimsPrincipal { get; set; }
    }

    /// <summary>
    /// The action is for the bearer of a token (Authorization: ObrotroAuth token="…") that the token validation service
    /// accepts and that carries the claims named: the controller is handed its principal. Without a token, or with one
    /// the service refuses, the request gets the service's challenge (401), which tells the client where to get one;
    /// without the claims, 403. An ObrotroAuthException of the action is answered with the challenge of its reason.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class ClaimsAuthRequiredAttribute : ActionFilterAttribute, IExceptionFilter
    {
        private readonly string[] requiredClaimTypes;

        public ClaimsAuthRequiredAttribute(string[] requiredClaimTypes)
        {
            this.requiredClaimTypes = requiredClaimTypes;
        }

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            string token = ObrotroAuthToken.FromAuthorizationHeader(filterContext.HttpContext.Request.Headers["Authorization"]);
            ObrotroAuthChallenge challenge;
            Principal principal = new Obrotro.DeliveryServicesClients.TokenValidation.TokenClaimsEnumerator().GetClaimsPrincipal(
                ConfigLoader.Configuration.GetServerSettings().TokenValidationService.Url, token, out challenge);
            if (challenge != null)
            {
                filterContext.Result = new ChallengeActionResult(challenge.ToString());
                return;
            }

            IClaimsPrincipal claimsPrincipal = principal.ToClaimsPrincipal();
            if (!this.requiredClaimTypes.All(type => claimsPrincipal.Claims.Any(c => c.ClaimType == type)))
            {
                filterContext.Result = new HttpStatusActionResult(HttpStatusCode.Forbidden);
                return;
            }

            ((IObrotroAuthConsumer)filterContext.Controller).ClaimsPrincipal = claimsPrincipal;
        }

        public void OnException(ExceptionContext filterContext)
        {
            var exception = filterContext.Exception as ObrotroAuthException;
            if (exception != null)
            {
                filterContext.Result = new ChallengeActionResult(new ObrotroAuthChallenge { Reason = exception.Reason }.ToString());
                filterContext.ExceptionHandled = true;
            }
        }
    }

    /// <summary>Once the action has run, the challenge a store service last sent the session is forgotten.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class ClearLastReceivedChallengeAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            AuthManager.GetAuthManager(filterContext.HttpContext).LastChallengeReceived = null;
        }
    }

    /// <summary>A sign-in that a store service refused for the reason of its challenge.</summary>
    [Serializable]
    public abstract class ObrotroAuthException : Exception
    {
        protected ObrotroAuthException(string reason) : base("The store refused the sign-in: " + reason + ".")
        {
            this.Reason = reason;
        }

        public string Reason { get; private set; }
    }

    [Serializable]
    public class PasswordNotFoundException : ObrotroAuthException
    {
        public PasswordNotFoundException() : base("passwordClaimNotFound") { }
    }

    [Serializable]
    public class BadAccountException : ObrotroAuthException
    {
        public BadAccountException() : base("badaccount") { }
    }

    [Serializable]
    public class BadPasswordException : ObrotroAuthException
    {
        public BadPasswordException() : base("badpassword") { }
    }

    [Serializable]
    public class InvalidTokenException : ObrotroAuthException
    {
        public InvalidTokenException() : base("invalidtoken") { }
    }

    [Serializable]
    public class GatewayClaimsInconsistentException : ObrotroAuthException
    {
        public GatewayClaimsInconsistentException() : base("gatewayclaimsinconsistent") { }
    }
}
