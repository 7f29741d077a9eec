using System.Net;
using System.Web.Mvc;

namespace Obrotro.DeliveryServices.Mvc.Controllers.ActionResults
{
    /// <summary>
    /// A response that is only a status code (and, optionally, its description).
    /// </summary>
    public class HttpStatusActionResult : HttpStatusCodeResult
    {
        public HttpStatusActionResult(HttpStatusCode statusCode) : base((int)statusCode)
        {
        }

        public HttpStatusActionResult(HttpStatusCode statusCode, string statusDescription) : base((int)statusCode, statusDescription)
        {
        }
    }
}
