using System.Web.Routing;

namespace Obrotro.DeliveryServices.ResourcesCommon.Web.Helpers
{
    public static class RouteValueUtilities
    {
        /// <summary>
        /// Holds only controller and action; area and other route values are left unset.
        /// </summary>
        public static RouteValueDictionary CreateActionRouteValues(string controller, string action)
        {
            return new RouteValueDictionary { { "controller", controller }, { "action", action } };
        }
    }
}
