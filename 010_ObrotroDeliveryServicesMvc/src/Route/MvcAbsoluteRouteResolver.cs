using System.Web.Mvc;
using System.Web.Routing;

namespace Obrotro.DeliveryServices.Mvc.Route
{
    /// <summary>
    /// Resolves route values (and, optionally, a route name) to an absolute URL on the scheme, host and port of the
    /// current request; null when no route matches.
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
            return new UrlHelper(this.requestContext).RouteUrl(routeName, routeValues, this.requestContext.HttpContext.Request.Url.Scheme, null);
        }
    }
}
