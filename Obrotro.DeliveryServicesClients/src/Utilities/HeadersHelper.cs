using System;
using System.Collections.Generic;
using System.Web;

namespace Obrotro.DeliveryServicesClients.Utilities
{
    public static class HeadersHelper
    {
        /// <summary>
        /// The browser request's X-Obrotro-* headers (such as X-Obrotro-Via, which a gateway in front of the site adds),
        /// which the site passes on to the store's services.
        /// </summary>
        public static Dictionary<string, string> GetHeadersToForwardToDS(HttpRequestBase request)
        {
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string name in request.Headers.AllKeys)
            {
                if (name.StartsWith("X-Obrotro-", StringComparison.OrdinalIgnoreCase))
                {
                    headers[name] = request.Headers[name];
                }
            }

            return headers;
        }
    }
}
