using System;
using System.Linq;
using System.Net;
using System.Web.Mvc;
using Obrotro.DeliveryServices.Mvc.Controllers.ActionResults;
using Obrotro.DeliveryServices.Mvc.Utilities;

namespace Obrotro.DeliveryServices.Mvc.Controllers.Attributes
{
    /// <summary>
    /// Answers 406 when the request's Accept header lists media types and neither one of the given types nor */*
    /// is among them; a request without an Accept header takes any type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class AcceptResponseContentTypesAttribute : ActionFilterAttribute
    {
        private readonly string[] contentTypes;

        public AcceptResponseContentTypesAttribute(string[] contentTypes)
        {
            this.contentTypes = contentTypes;
        }

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var accepted = new ContentTypeHelper(filterContext.HttpContext.Request).AcceptableContentTypes;
            if (accepted.Count > 0 && !accepted.Contains("*/*") && !this.contentTypes.Any(accepted.Contains))
            {
                filterContext.Result = new HttpStatusActionResult(HttpStatusCode.NotAcceptable);
            }
        }
    }
}
