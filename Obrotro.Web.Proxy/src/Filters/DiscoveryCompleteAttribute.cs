using System;
using System.Net;
using System.Web.Mvc;
using Obrotro.Web.DeliveryServicesProxy;
using Obrotro.Web.Proxy.Utilities;

namespace Obrotro.Web.Proxy.Filters
{
    /// <summary>
    /// The action needs the store's service URLs: when discovery has not completed yet (the store was unreachable
    /// when the site started), it is run now; if it fails again, the failure is logged and the request gets 503.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class DiscoveryCompleteAttribute : FilterAttribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            if (ConfigLoader.Configuration.GetServerSettings().EndpointsInitialized)
            {
                return;
            }

            try
            {
                Discovery.RunDiscovery();
            }
            catch (Exception exception)
            {
                Discovery.Logger.LogRunDiscoveryFailure(exception);
                filterContext.Result = new HttpStatusActionResult(HttpStatusCode.ServiceUnavailable);
            }
        }
    }
}
