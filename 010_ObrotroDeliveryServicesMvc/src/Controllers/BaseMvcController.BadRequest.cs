using System.Net;
using System.Web.Mvc;
using Obrotro.DeliveryServices.Mvc.Controllers.ActionResults;

namespace Obrotro.DeliveryServices.Mvc.Controllers
{
    public abstract partial class BaseMvcController
    {
        /// <summary>
        /// Answers 400 Bad Request; for use by any derived controller.
        /// </summary>
        protected ActionResult BadRequest()
        {
            return new HttpStatusActionResult(HttpStatusCode.BadRequest);
        }
    }
}
