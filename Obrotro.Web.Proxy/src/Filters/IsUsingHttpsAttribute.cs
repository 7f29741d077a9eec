using System;
using System.Net;
using System.Web.Mvc;
using Obrotro.Web.Proxy.Utilities;

namespace Obrotro.Web.Proxy.Filters
{
    /// <summary>
    /// The action answers only over HTTPS: a request over plain HTTP gets 403.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class IsUsingHttpsAttribute : FilterAttribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            if (!filterContext.HttpContext.Request.IsSecureConnection)
            {
                filterContext.Result = new HttpStatusActionResult(HttpStatusCode.Forbidden);
            }
        }
    }
}
