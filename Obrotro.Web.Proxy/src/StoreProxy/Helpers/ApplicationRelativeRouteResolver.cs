/*
 * Builds URLs for the site's MVC actions that are relative to the application path. Action builds
 * a URL afresh from route values on each call. CachedAction asks Action once for each controller
 * and action, with no route values, keeps the result in this instance and appends the id to it.
 * The cache therefore lasts as long as the resolver and the controller it was made for.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using Obrotro.Web.Proxy.Utilities;

namespace Obrotro.Web.StoreProxy.Helpers
{
    /// <summary>URLs of the site's actions relative to the application's path, e.g. "Resources/LaunchIca/ID".</summary>
    public interface IApplicationRelativeRouteResolver
    {
        string Action(string actionName, string controllerName, object routeValues);

        /// <summary>The action's URL with the id (already fit for a URL) appended; each action is resolved once.</summary>
        string CachedAction(string actionName, string controllerName, string id);
    }

    public class ApplicationRelativeRouteResolver : IApplicationRelativeRouteResolver
    {
        private readonly Controller controller;
        /// <summary>
        /// Keyed by "controller/action"; each value is an application-relative action URL without
        /// route values.
        /// </summary>
        private readonly Dictionary<string, string> actions = new Dictionary<string, string>();

        public ApplicationRelativeRouteResolver(Controller controller)
        {
            this.controller = controller;
        }

        public string Action(string actionName, string controllerName, object routeValues)
        {
            // Url.Action gives a path that includes the application path, e.g.
            // "/Web/Resources/LaunchIca". The resolver strips "/Web/" from it, which leaves
            // "Resources/LaunchIca".
            return new ApplicationRelativeUrlResolver(this.controller.Request.ApplicationPath).ToRelativePath(this.controller.Url.Action(actionName, controllerName, routeValues));
        }

        public string CachedAction(string actionName, string controllerName, string id)
        {
            string key = controllerName + "/" + actionName;
            string url;
            if (!this.actions.TryGetValue(key, out url))
            {
                // Resolved with no route values, so the id can be added below as a plain path
                // segment.
                this.actions[key] = url = this.Action(actionName, controllerName, null);
            }

            // With "Resources/LaunchIca" cached and id "ID", this gives "Resources/LaunchIca/ID".
            // The id is appended as given, without encoding.
            return url + "/" + id;
        }
    }
}
