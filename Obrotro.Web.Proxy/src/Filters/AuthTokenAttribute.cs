using System;
using System.Net;
using System.Web.Mvc;
using Obrotro.Web.Proxy.Utilities;

namespace Obrotro.Web.Proxy.Filters
{
    /// <summary>A controller that gives the session's primary token.</summary>
    public interface IAuthTokenProvider
    {
        string GetAuthToken();
    }

    /// <summary>The action needs the session's primary token (IAuthTokenProvider); without one it answers 401.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class AuthTokenAttribute : FilterAttribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            var provider = filterContext.Controller as IAuthTokenProvider;
            if (provider == null || string.IsNullOrEmpty(provider.GetAuthToken()))
            {
                filterContext.Result = new HttpStatusActionResult(HttpStatusCode.Unauthorized);
            }
        }
    }
}
