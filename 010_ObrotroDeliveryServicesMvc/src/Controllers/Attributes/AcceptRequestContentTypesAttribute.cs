using System;
using System.Linq;
using System.Net;
using System.Web.Mvc;
using Obrotro.DeliveryServices.Mvc.Controllers.ActionResults;
using Obrotro.DeliveryServices.Mvc.Utilities;

namespace Obrotro.DeliveryServices.Mvc.Controllers.Attributes
{
    /// <summary>
    /// Answers 415 unless the request body has one of the given media types; an IRequestContentTypeHolder
    /// controller is given the accepted type. It runs as an authorization filter, before the body is bound.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class AcceptRequestContentTypesAttribute : FilterAttribute, IAuthorizationFilter
    {
        private readonly string[] contentTypes;

        public AcceptRequestContentTypesAttribute(string[] contentTypes)
        {
            this.contentTypes = contentTypes;
        }

        public void OnAuthorization(AuthorizationContext filterContext)
        {
            string requestContentType = new ContentTypeHelper(filterContext.HttpContext.Request).RequestContentType;
            if (!this.contentTypes.Contains(requestContentType, StringComparer.OrdinalIgnoreCase))
            {
                filterContext.Result = new HttpStatusActionResult(HttpStatusCode.UnsupportedMediaType);
                return;
            }

            var holder = filterContext.Controller as IRequestContentTypeHolder;
            if (holder != null)
            {
                holder.RequestContentType = requestContentType;
            }
        }
    }
}
