using System.Web.Mvc;
using Obrotro.DeliveryServices.Mvc.Controllers.ActionResults;

namespace Obrotro.DeliveryServices.Mvc.Controllers
{
    /// <summary>
    /// Base of the delivery services' controllers, whose answers are XML documents or bare status codes.
    /// </summary>
    public abstract partial class BaseMvcController : Controller
    {
        protected XmlResult Xml(object data, string contentType)
        {
            return new XmlResult { Data = data, ContentType = contentType };
        }
    }
}
