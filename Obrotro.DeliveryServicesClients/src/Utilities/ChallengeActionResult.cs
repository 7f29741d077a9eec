/*
 * Wraps a challenge in an MVC result that answers 401; the string is written unchanged as the
 * header value, so it must be complete, scheme included, like the text
 * ObrotroAuthChallenge.ToString builds.
 */
using System.Net;
using System.Web.Mvc;

namespace Obrotro.DeliveryServicesClients.Utilities
{
    /// <summary>Asks the caller for credentials: 401 with the challenge as its WWW-Authenticate header.</summary>
    public class ChallengeActionResult : ActionResult
    {
        public ChallengeActionResult(string challenge)
        {
            this.Challenge = challenge;
        }

        public string Challenge { get; private set; }

        public override void ExecuteResult(ControllerContext context)
        {
            context.HttpContext.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
            // No body is written; the caller learns what to do only from this header.
            context.HttpContext.Response.AddHeader("WWW-Authenticate", this.Challenge);
        }
    }
}
