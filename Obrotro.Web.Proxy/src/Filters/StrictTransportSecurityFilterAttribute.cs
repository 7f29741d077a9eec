using System;
using System.Web.Mvc;

namespace Obrotro.Web.Proxy.Filters
{
    /// <summary>
    /// Tells the browser to reach the site over HTTPS only from now on (Strict-Transport-Security, one year).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class StrictTransportSecurityFilterAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            filterContext.HttpContext.Response.AppendHeader("Strict-Transport-Security", "max-age=31536000");
        }
    }
}
