using System;
using System.Net;
using System.Web.Mvc;
using Obrotro.Web.Proxy.Utilities;

namespace Obrotro.Web.Proxy.Filters
{
    /// <summary>
    /// Guards against cross-site request forgery: the request must carry its session's id in the Csrf-Token header,
    /// else it gets 403. The page reads that id from the application's session cookie, which a page of another site
    /// cannot read; Home/Index, which has no such check, starts the session and sets that cookie.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class CsrfTokenAttribute : FilterAttribute, IAuthorizationFilter
    {
        public const string HeaderName = "Csrf-Token";

        public void OnAuthorization(AuthorizationContext filterContext)
        {
            var session = filterContext.HttpContext.Session;
            string token = filterContext.HttpContext.Request.Headers[HeaderName];
            if (session == null || string.IsNullOrEmpty(token) || !string.Equals(token, session.SessionID, StringComparison.Ordinal))
            {
                filterContext.Result = new HttpStatusActionResult(HttpStatusCode.Forbidden);
            }
        }
    }
}
