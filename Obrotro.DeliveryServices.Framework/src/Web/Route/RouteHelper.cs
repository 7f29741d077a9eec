/*
 * Registers the configured routes with ASP.NET routing. MapAllRoutes takes the RoutingSettings
 * registered in the service locator, so the locator must already be set and hold one, and maps
 * them into the global route table.
 */
using System.Web.Mvc;
using System.Web.Routing;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.DeliveryServices.Web.Route.Configuration;

namespace Obrotro.DeliveryServices.Web.Route
{
    /// <summary>
    /// Maps the configured routes (the registered RoutingSettings) onto MVC's route table.
    /// </summary>
    public static class RouteHelper
    {
        public static void MapAllRoutes()
        {
            MapRoutes(RouteTable.Routes, ServiceLocation.GetInstance<RoutingSettings>());
        }

        public static void MapRoutes(RouteCollection routes, RoutingSettings settings)
        {
            // Routes are added in list order, which is also the order routing tries them in.
            foreach (RouteSetting setting in settings.Routes)
            {
                var defaults = new RouteValueDictionary();
                foreach (var value in setting.Defaults)
                {
                    defaults[value.Key] = value.Value;
                }

                // RouteCollection.Add throws when a route of the same name is already in the
                // collection.
                routes.Add(setting.Name, new System.Web.Routing.Route(setting.Url, defaults, new MvcRouteHandler()));
            }
        }
    }
}
