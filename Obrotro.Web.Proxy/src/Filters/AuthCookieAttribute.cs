using System;
using System.Net;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mvc;
using Obrotro.Web.Proxy.Utilities;

namespace Obrotro.Web.Proxy.Filters
{
    /// <summary>
    /// The browser's proof that it signed in in this session: a sign-in sets the cookie ObrotroWebAuthId (HttpOnly,
    /// Secure) to a random value that the session keeps too.
    /// </summary>
    public static class AuthCookie
    {
        public const string CookieName = "ObrotroWebAuthId";

        public static void Set(HttpContextBase context)
        {
            var bytes = new byte[16];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }

            string value = Convert.ToBase64String(bytes);
            context.Session[CookieName] = value;
            context.Response.Cookies.Add(new HttpCookie(CookieName, value) { HttpOnly = true, Secure = true, Path = context.Request.ApplicationPath });
        }

        /// <summary>Whether the request carries the cookie of its session's sign-in.</summary>
        public static bool IsValid(HttpContextBase context)
        {
            HttpCookie cookie = context.Request.Cookies[CookieName];
            string expected = context.Session == null ? null : context.Session[CookieName] as string;
            return cookie != null && expected != null && string.Equals(cookie.Value, expected, StringComparison.Ordinal);
        }
    }

    /// <summary>The action is for a browser that signed in in this session (AuthCookie); any other gets 401.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class AuthCookieAttribute : FilterAttribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            if (!AuthCookie.IsValid(filterContext.HttpContext))
            {
                filterContext.Result = new HttpStatusActionResult(HttpStatusCode.Unauthorized);
            }
        }
    }
}
