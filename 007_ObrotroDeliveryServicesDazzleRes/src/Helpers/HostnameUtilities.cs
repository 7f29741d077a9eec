using System;
using System.Globalization;

namespace Obrotro.DeliveryServices.ResourcesCommon.Web.Helpers
{
    /// <summary>
    /// "host[:port]" strings, as in a URL's authority; an IPv6 host stands in brackets.
    /// </summary>
    public static class HostnameUtilities
    {
        public static bool TryParseHostAndPort(string hostAndPort, out string host, out int? port)
        {
            host = null;
            port = null;
            if (string.IsNullOrEmpty(hostAndPort))
            {
                return false;
            }

            // A bracketed host ends after ']', any other at the first ':'. "[::1]:443" gives "::1"
            // and 443; "web:80" gives "web" and 80; "[::1" gives an empty host and fails.
            int hostEnd = hostAndPort[0] == '[' ? hostAndPort.IndexOf(']') + 1 : hostAndPort.IndexOf(':');
            string rest = hostEnd < 0 ? string.Empty : hostAndPort.Substring(hostEnd);
            string name = (hostEnd < 0 ? hostAndPort : hostAndPort.Substring(0, hostEnd)).Trim('[', ']');
            int value;
            if (name.Length == 0 || (hostAndPort[0] != '[' && rest.IndexOf(':', 1) >= 0))
            {
                return false;
            }

            // Anything after the host must be ':' then digits only (no sign or spaces), at most
            // 65535; "web:" fails.
            if (rest.Length > 0 && !(rest[0] == ':' && int.TryParse(rest.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out value) && value <= 65535))
            {
                return false;
            }

            host = name;
            port = rest.Length > 0 ? int.Parse(rest.Substring(1), CultureInfo.InvariantCulture) : (int?)null;
            return true;
        }

        public static string FormatHostAndPortString(string host, int port)
        {
            return string.Format(CultureInfo.InvariantCulture, host.IndexOf(':') >= 0 ? "[{0}]:{1}" : "{0}:{1}", host, port);
        }

        public static string ToHostAndPortString(this Uri uri)
        {
            // Uri.Host keeps IPv6 brackets; they are stripped so the format adds exactly one pair.
            return FormatHostAndPortString(uri.Host.Trim('[', ']'), uri.Port);
        }
    }
}
