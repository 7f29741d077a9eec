using System.Collections.Generic;

namespace Obrotro.DeliveryServices.Web.Route.Configuration
{
    /// <summary>
    /// The routes of the web application, in the order the configuration lists them.
    /// </summary>
    public class RoutingSettings
    {
        public RoutingSettings(IList<RouteSetting> routes)
        {
            this.Routes = routes;
        }

        public IList<RouteSetting> Routes { get; private set; }
    }

    /// <summary>
    /// One route: its name, its URL pattern and the route values it defaults (controller, action, ...).
    /// </summary>
    public class RouteSetting
    {
        public RouteSetting(string name, string url, IDictionary<string, string> defaults)
        {
            this.Name = name;
            this.Url = url;
            this.Defaults = defaults;
        }

        public string Name { get; private set; }

        public string Url { get; private set; }

        public IDictionary<string, string> Defaults { get; private set; }
    }
}
