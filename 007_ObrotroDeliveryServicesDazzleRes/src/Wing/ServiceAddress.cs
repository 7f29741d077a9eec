using Obrotro.DeliveryServices.ResourcesCommon.Web.Helpers;

namespace com.obrotro.wing.types
{
    /// <summary>
    /// A server's network address: host and port.
    /// </summary>
    public class ServiceAddress
    {
        public string Host { get; private set; }

        public int Port { get; private set; }

        /// <summary>
        /// Parses "host:port" (an IPv6 host in brackets); null when the string has another form.
        /// </summary>
        public static ServiceAddress ParseFromString(string address)
        {
            string host;
            int? port;
            return HostnameUtilities.TryParseHostAndPort(address, out host, out port) && port.HasValue
                ? new ServiceAddress { Host = host, Port = port.Value }
                : null;
        }

        public override string ToString()
        {
            return HostnameUtilities.FormatHostAndPortString(this.Host, this.Port);
        }
    }
}
