using System;

namespace Obrotro.Web.Proxy.Utilities
{
    /// <summary>
    /// Makes a URL path of the site relative to the application's path, without a leading '/': with the application
    /// at "/Web", "/Web/GatewayAuth/Login" gives "GatewayAuth/Login". A path outside the application is left as it is.
    /// </summary>
    public class ApplicationRelativeUrlResolver
    {
        private readonly string applicationPath;

        public ApplicationRelativeUrlResolver(string applicationPath)
        {
            this.applicationPath = (applicationPath ?? "/").TrimEnd('/') + "/";
        }

        public string ToRelativePath(string path)
        {
            return path != null && path.StartsWith(this.applicationPath, StringComparison.OrdinalIgnoreCase) ? path.Substring(this.applicationPath.Length) : path;
        }
    }
}
