using System;
using System.Web;

namespace Obrotro.DeliveryServices.ResourcesCommon.Web.Helpers
{
    public static class RoutingHelper
    {
        /// <summary>
        /// The base URL of this web application as the current request reached it (scheme, host, port and
        /// application path); null outside a request.
        /// </summary>
        public static string GetHostBaseUrl()
        {
            var context = HttpContext.Current;
            return context == null ? null : new Uri(context.Request.Url, context.Request.ApplicationPath).ToString();
        }
    }
}
