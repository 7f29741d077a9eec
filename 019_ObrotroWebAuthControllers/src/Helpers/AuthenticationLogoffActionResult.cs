using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using Obrotro.Web.DeliveryServicesProxy.Config.Server;
using Obrotro.DeliveryServicesClients.Authentication.Explicit;
using Obrotro.Web.AuthenticationManager;
using Obrotro.Web.StoreProxy.Controllers;


namespace Obrotro.Web.AuthControllers.Helpers
{
    /// <summary>
    /// Represents the result of a logoff request.
    /// </summary>
    public class AuthenticationLogoffActionResult : ActionResult
    {
        // Content type constant
        private const string ContentType = "text/plain";

        /// <summary>
        /// Called by framework to construct the logoff response.  The logoff response is essentially empty.
        /// </summary>
        /// <param name="context">Controller context is used to actually create the response</param>
        public override void ExecuteResult(ControllerContext context)
        {
            // Logoff needs no body: status 200 with empty plain text is the whole reply.
            HttpResponseBase response = context.HttpContext.Response;
            response.StatusCode = 200;
            // Clears content already written to the response buffer so nothing precedes the empty
            // body.
            response.ClearContent();
            response.ContentType = ContentType;
        }
    }
}
