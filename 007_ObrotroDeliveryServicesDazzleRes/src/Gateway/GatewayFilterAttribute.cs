using System;
using System.Linq;
using System.Net;
using System.Web.Mvc;
using System.Xml.Linq;
using com.obrotro.wing.core;
using Obrotro.DeliveryServices.Configuration.Helpers;
using Obrotro.DeliveryServices.Mvc.Controllers.ActionResults;

namespace Obrotro.DeliveryServices.ResourcesCommon.Web.ControllerAspects
{
    /// <summary>
    /// Finds the configured gateway that the request's X-Obrotro-Via header names (the host of the gateway's url)
    /// and hands it to an IGatewayStateHolder controller. A request naming an unknown gateway is refused with 403
    /// unless AllowAccessViaUnknownGateway is set; a request naming none goes on without a gateway.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class GatewayFilterAttribute : ActionFilterAttribute
    {
        public const string GatewaysSectionPath = "obrotro.deliveryservices/gateways";

        public bool IgnoreStrictModeCheck { get; set; }

        public bool AllowAccessViaUnknownGateway { get; set; }

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            string via = filterContext.HttpContext.Request.Headers["X-Obrotro-Via"];
            var holder = filterContext.Controller as IGatewayStateHolder;
            if (string.IsNullOrEmpty(via) || holder == null)
            {
                return;
            }

            var section = ConfigurationUtil.GetSection(GatewaysSectionPath) as GatewaysSection;
            XElement gateway = section == null || section.Element == null ? null : section.Element.Elements("gateway")
                .FirstOrDefault(g => string.Equals(new Uri((string)g.Attribute("url")).Host, via, StringComparison.OrdinalIgnoreCase));
            if (gateway == null)
            {
                if (!this.AllowAccessViaUnknownGateway)
                {
                    filterContext.Result = new HttpStatusActionResult(HttpStatusCode.Forbidden);
                }

                return;
            }

            string staId = (string)gateway.Attribute("staId");
            holder.GatewayState = new GatewayState
            {
                Name = (string)gateway.Attribute("name"),
                SSLProxyHost = new Uri((string)gateway.Attribute("url")),
                StaClient = string.IsNullOrEmpty(staId) ? null : new STAClient(staId)
            };
        }
    }
}
