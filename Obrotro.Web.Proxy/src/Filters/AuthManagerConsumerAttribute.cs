using System;
using System.Net;
using System.Web.Mvc;
using Obrotro.Web.AuthenticationManager;
using Obrotro.Web.Proxy.Utilities;

namespace Obrotro.Web.Proxy.Filters
{
    /// <summary>
    /// Hands the controller (IAuthManagerConsumer) the session's AuthManager before the action runs; without session
    /// state, or on a controller that is no consumer, the request gets 500.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class AuthManagerConsumerAttribute : FilterAttribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            var consumer = filterContext.Controller as IAuthManagerConsumer;
            if (consumer == null || filterContext.HttpContext.Session == null)
            {
                filterContext.Result = new HttpStatusActionResult(HttpStatusCode.InternalServerError);
                return;
            }

            consumer.AuthManager = AuthManager.GetAuthManager(filterContext.HttpContext);
        }
    }
}
