using System.Net;

namespace Obrotro.Web.Proxy.Utilities
{
    /// <summary>
    /// The web site's name for the delivery services' bare status answer.
    /// </summary>
    public class HttpStatusActionResult : Obrotro.DeliveryServices.Mvc.Controllers.ActionResults.HttpStatusActionResult
    {
        public HttpStatusActionResult(HttpStatusCode statusCode) : base(statusCode)
        {
        }
    }
}
