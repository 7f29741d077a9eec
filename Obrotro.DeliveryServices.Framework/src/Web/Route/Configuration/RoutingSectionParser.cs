/*
 * Reads the routing section, at RoutingSectionPath or the default path, and turns each route
 * element into a RouteSetting, in document order, to build RoutingSettings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml.Linq;
using Obrotro.DeliveryServices.Configuration.Helpers;

namespace Obrotro.DeliveryServices.Web.Route.Configuration
{
    /// <summary>
    /// Builds the RoutingSettings from the routing section of the configuration.
    /// </summary>
    public class RoutingSectionParser
    {
        public const string DefaultRoutingSectionPath = "obrotro.deliveryservices/routing";

        public string RoutingSectionPath { get; set; }

        public RoutingSettings CreateRoutingConfiguration()
        {
            string path = this.RoutingSectionPath ?? DefaultRoutingSectionPath;
            var section = ConfigurationUtil.GetSection(path) as RoutingSection;
            // A missing section, a section of another type or one without an element all end in
            // the same configuration error.
            if (section == null || section.Element == null)
            {
                throw new ConfigurationErrorsException("The routing section '" + path + "' is missing.");
            }

            var routes = new List<RouteSetting>();
            foreach (XElement route in section.Element.Elements("route"))
            {
                // A missing name or url attribute gives null here rather than an error.
                string name = (string)route.Attribute("name");
                string url = (string)route.Attribute("url");
                // Every other attribute becomes a default keyed by local name, ignoring case. For
                // example, controller="Home" Controller="X" collides, as do same-named attributes
                // in different namespaces, and ToDictionary then throws.
                var defaults = route.Attributes()
                    .Where(a => a.Name.LocalName != "name" && a.Name.LocalName != "url")
                    .ToDictionary(a => a.Name.LocalName, a => a.Value, StringComparer.OrdinalIgnoreCase);
                routes.Add(new RouteSetting(name, url, defaults));
            }

            return new RoutingSettings(routes);
        }
    }
}
