using System.Web;

namespace Obrotro.Web.Proxy.Utilities
{
    public static class HttpContextBaseUtilities
    {
        /// <summary>The current request's context, or null outside a request.</summary>
        public static HttpContextBase Current
        {
            get { return HttpContext.Current == null ? null : new HttpContextWrapper(HttpContext.Current); }
        }
    }
}
