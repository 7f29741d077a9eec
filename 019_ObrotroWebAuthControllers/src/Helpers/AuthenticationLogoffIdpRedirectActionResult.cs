using System;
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
    /// Represents the result of a logoff request - currently only the optional redirect is supplied here.
    /// </summary>
    public class AuthenticationLogoffIdpRedirectActionResult : ActionResult
    {
        // Property accessor
        private string RedirectUrl { get; set; }

        /// <summary>
        /// Construct an instance of this class with the supplied parameters.
        /// </summary>
        /// <param name="redirectUrl">Login redirect URL (to be redirected to the IDP IP/ILB address instead)</param>
        public AuthenticationLogoffIdpRedirectActionResult(string redirectUrl)
        {
            // The URL is stored as given and is not checked; ExecuteResult sends it back as the
            // Location header.
            RedirectUrl = redirectUrl;
        }

        /// <summary>
        /// Called by framework to construct the redirect response to the supplied URL.
        /// </summary>
        /// <param name="context">Controller context is used to actually create the response</param>
        public override void ExecuteResult(ControllerContext context)
        {
            HttpResponseBase response = context.HttpContext.Response;
            // A 302 with a Location header makes the browser go to the identity-provider URL
            // instead of rendering content.
            response.StatusCode = 302; // 302 - Object Moved
            response.ClearContent();
            // The body is cleared first, so the redirect carries no content.
            response.RedirectLocation = RedirectUrl;
        }
    }
}
