using System;
using System.Web;

namespace Obrotro.Web.StoreProxy.Helpers
{
    /// <summary>Makes the name a browser without a device cookie is known by from now on.</summary>
    public static class ClientNameGenerator
    {
        public static string CreateClientName()
        {
            return "WR_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }
    }

    public static class CookieHelper
    {
        /// <summary>Sets a cookie of the application's path that the browser keeps for a year.</summary>
        public static void CreatePersistentCookie(HttpContextBase context, string name, string value)
        {
            context.Response.Cookies.Add(new HttpCookie(name, value)
            {
                Expires = DateTime.Now.AddYears(1),
                Path = context.Request.ApplicationPath,
                Secure = context.Request.IsSecureConnection,
                HttpOnly = true,
            });
        }
    }
}
