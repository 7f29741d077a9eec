/*
 * Before each action, hands a controller that implements IStoreProxyStateConsumer the store proxy
 * state kept for the current HTTP context.
 */
using System;
using System.Web.Mvc;
using Obrotro.Web.StoreProxy.Models;

namespace Obrotro.Web.StoreProxy.Attributes
{
    /// <summary>Gives the controller (an IStoreProxyStateConsumer) the session's store proxy state before its action.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class StoreProxyStateConsumerAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var consumer = filterContext.Controller as IStoreProxyStateConsumer;
            // Any other controller is skipped and its action still runs, unlike
            // AuthManagerConsumerAttribute, which answers 500.
            if (consumer != null)
            {
                consumer.StoreProxyState = StoreProxyState.GetResourcesProxyState(filterContext.HttpContext);
            }
        }
    }
}
