using System.Web.Mvc;
using System.Web.Routing;

namespace Obrotro.DeliveryServices.Mvc.Route
{
    /// <summary>
    /// Resolves route values (and, optionally, a route name) to an absolute URL on the scheme, host and port of the
    /// current request; null when no route matches or the named route is not defined.
    /// </summary>
    public class MvcAbsoluteRouteResolver
    {
        private readonly RequestContext requestContext;

        public MvcAbsoluteRouteResolver(RequestContext requestContext)
        {
            this.requestContext = requestContext;
        }

        public string ResolveRoute(RouteValueDictionary routeValues, string routeName)
        {
            if (routeName != null && RouteTable.Routes[routeName] == null)
            {
                return null;
            }

            return new UrlHelper(this.requestContext).RouteUrl(routeName, routeValues, this.requestContext.HttpContext.Request.Url.Scheme, null);
        }
    }
}
