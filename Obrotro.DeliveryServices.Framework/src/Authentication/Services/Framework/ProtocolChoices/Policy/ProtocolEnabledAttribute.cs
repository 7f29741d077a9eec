/*
 * MVC action filter that runs before the action and asks the registered IProtocolChoicesManager
 * whether the protocol named on the attribute is enabled.
 */
using System;
using System.Net;
using System.Web.Mvc;
using Obrotro.DeliveryServices.Authentication.Services.Framework.ProtocolChoices.Interfaces;
using Obrotro.DeliveryServices.ServiceLocator;

namespace Obrotro.DeliveryServices.Authentication.Services.Framework.ProtocolChoices.Policy
{
    /// <summary>
    /// Lets the action run only when its protocol is enabled in the protocol choices; otherwise 404.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class ProtocolEnabledAttribute : ActionFilterAttribute
    {
        public string ProtocolName { get; set; }

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var manager = ServiceLocation.GetInstanceOrDefault<IProtocolChoicesManager>();
            // A missing manager counts as disabled, so with no protocol choices registered every
            // guarded action gets 404. Setting Result keeps the action from running.
            if (manager == null || !manager.IsProtocolEnabled(this.ProtocolName))
            {
                filterContext.Result = new HttpStatusCodeResult(HttpStatusCode.NotFound, "Protocol not enabled: " + this.ProtocolName);
            }
        }
    }
}
