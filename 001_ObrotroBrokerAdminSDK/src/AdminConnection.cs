/*
 * Opens WCF channels to the broker admin service and keeps them in a process-wide dictionary, one
 * per server, port, binding and security mode. GetAdminConnection resolves the address, falling
 * back to the last one a new connection was made to, and may derive a bearer token from a cloud
 * profile. It then reuses the cached connection or builds one. Building one creates the binding,
 * raises serializer limits, opens the channel and calls GetSdkDetails to record the service
 * version. RefreshAdminConnection replaces a cached connection once its channel is no longer
 * Opened. Every lookup overwrites BearerToken, so a shared connection holds only the latest
 * caller's token.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Management.Automation;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Obrotro.Fma.Sdk.Utilities.Logging;
using Obrotro.Xaxd.Authentication.Profiles;
using Obrotro.Xaxd.Wcf.Client.Models;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// A channel to the broker admin service, cached per address, port, binding and security mode; it
    /// carries the trust bearer token of the latest caller. The cache and the last-used hints are process-wide.
    /// </summary>
    internal sealed class AdminConnection : IDisposable
    {
        internal const string DefaultHost = "localhost";

        internal const int DefaultPort = 80;

        internal const string ServicePath = "Obrotro/BrokerAdminService/v2";

        /// <summary>
        /// Limits that CreateBinding and Limit apply to every binding: 4000000 serializer items per
        /// operation, 2 MiB (2097152) per string, 5 MiB (5242880) per array, 40 MiB (41943040) per
        /// message, and a 600-second send timeout.
        /// </summary>
        private const int MaxItemsInObjectGraph = 4000000;

        private const int MaxStringContentLength = 2097152;

        private const int MaxArrayLength = 5242880;

        private const int MaxReceivedMessageSize = 41943040;

        private const int SendTimeoutInSeconds = 600;

        /// <summary>
        /// Keyed by the spec string GetAdminConnection builds; the bearer token is not part of the
        /// key, so callers with different tokens share one entry.
        /// </summary>
        private static readonly Dictionary<string, AdminConnection> connectionsBySpec = new Dictionary<string, AdminConnection>();

        // Only used when no -AdminAddress is given: the server and port last connected to.
        private static string lastServerUsed = DefaultHost;

        private static int lastPortUsed = DefaultPort;

        /// <summary>
        /// The cache key this instance was stored under; RefreshAdminConnection reuses it to put
        /// the replacement in the same slot.
        /// </summary>
        private readonly string spec;

        private readonly SdkBinding binding;

        private readonly SecurityMode? securityMode;

        /// <summary>
        /// Not readonly because Dispose sets it to null, which makes a second Dispose a no-op.
        /// </summary>
        private ChannelFactory<IBrokerAdminService> proxyFactory;

        private AdminConnection(string spec, string serverName, int port, SdkBinding binding, SecurityMode? securityMode, string bearerToken)
        {
            this.spec = spec;
            this.AdminServerName = serverName;
            this.AdminServerPort = port;
            this.binding = binding;
            this.securityMode = securityMode;
            this.BearerToken = bearerToken;

            string serviceUri = string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/{3}",
                securityMode == SecurityMode.None ? "http" : (binding == SdkBinding.WindowsSecure ? "http" : "https"), serverName, port, ServicePath);
            this.proxyFactory = new ChannelFactory<IBrokerAdminService>(CreateBinding(binding, securityMode), new EndpointAddress(serviceUri));
            this.proxyFactory.Credentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
            // Only raises the per-operation item limit, and never lowers one that is already above
            // 4000000.
            foreach (var operation in this.proxyFactory.Endpoint.Contract.Operations)
            {
                var serializerBehavior = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (serializerBehavior != null && serializerBehavior.MaxItemsInObjectGraph < MaxItemsInObjectGraph)
                {
                    serializerBehavior.MaxItemsInObjectGraph = MaxItemsInObjectGraph;
                }
            }

            // The channel is opened here, so an unreachable address or a binding mismatch throws
            // from the constructor, before GetAdminConnection stores anything in the cache.
            this.Proxy = this.proxyFactory.CreateChannel();
            ((IClientChannel)this.Proxy).Open();

            // Asks the service for its version; this also shows at once that the address answers.
            int majorVersion;
            Version version;
            // The scope makes OutgoingMessageHeaders apply to the GetSdkDetails call inside it;
            // the token header is attached only to that call.
            using (new OperationContextScope((IContextChannel)this.Proxy))
            {
                if (!string.IsNullOrEmpty(bearerToken))
                {
                    OperationContext.Current.OutgoingMessageHeaders.Add(
                        MessageHeader.CreateHeader("TrustBearerToken", "http://www.obrotro.com/fmaplatform/trust", bearerToken));
                }

                // The returned Guid is discarded; only the two out values are kept.
                this.Proxy.GetSdkDetails(out majorVersion, out version, SnapIn.Version);
            }

            this.ServiceMajorVersion = majorVersion;
            this.ServiceVersion = version;
        }

        internal IBrokerAdminService Proxy { get; private set; }

        internal string AdminServerName { get; private set; }

        internal int AdminServerPort { get; private set; }

        internal Version ServiceVersion { get; private set; }

        internal int ServiceMajorVersion { get; private set; }

        internal string BearerToken { get; private set; }

        /// <summary>
        /// The connection to "server", "server:port" or "[IPv6]:port" (the last server and port when
        /// none is given), opened with the binding named, without security where the caller says so.
        /// The trust bearer token is the one given, else the one the cloud profile holds or signs.
        /// </summary>
        public static AdminConnection GetAdminConnection(string serverPortString, SdkBinding binding, CmdletAuthType authType, string clientIP,
            string bearerToken, string traceParent, string traceState, IFmaLog log, string customerId, ObrotroCloudAuthenticationProfile profile, SecurityMode? securityMode)
        {
            string serverName = lastServerUsed;
            int port = lastPortUsed;
            if (!string.IsNullOrEmpty(serverPortString))
            {
                ParseAddress(serverPortString, out serverName, out port);
            }

            // A profile overrides the passed token unless the caller chose bearer-token auth.
            // FromTrust takes the text after the first "bearer", in any case, and trims it: for
            // "Trust Bearer abc", IndexOf gives 6, plus 6 is 12, and Substring(12).Trim() is
            // "abc". Other profile types are self-signed. The profile's CustomerId is filled in
            // only when it is null.
            if (authType != CmdletAuthType.BearerToken && profile != null)
            {
                profile.CustomerId = profile.CustomerId ?? customerId;
                bearerToken = profile.ProfileType == ObrotroCloudProfileType.FromTrust
                    ? profile.ProfileName.Substring(profile.ProfileName.IndexOf("bearer", StringComparison.OrdinalIgnoreCase) + "bearer".Length).Trim()
                    : BearerTokenHelper.SelfSign(profile);
            }

            // A null securityMode joins as an empty string: "srv", 80, WindowsSecure and null give
            // the key "srv|80|WindowsSecure|".
            string spec = string.Join("|", serverName, port, binding, securityMode);
            AdminConnection connection;
            if (!connectionsBySpec.TryGetValue(spec, out connection))
            {
                log.TraceMsg("AdminConnection: connecting to {0}:{1} with {2}, security {3}", serverName, port, binding, securityMode?.ToString() ?? "default");
                // The entry is stored only after the constructor succeeds. The last-used server
                // and port change only when a new connection is created, not on a cache hit.
                connection = connectionsBySpec[spec] = new AdminConnection(spec, serverName, port, binding, securityMode, bearerToken);
                lastServerUsed = serverName;
                lastPortUsed = port;
            }

            // Applies to both new and cached connections, so the connection always carries the
            // most recent caller's token.
            connection.BearerToken = bearerToken;
            return connection;
        }

        /// <summary>
        /// The same connection while its channel is usable; a new one in its place once the channel has faulted or closed.
        /// </summary>
        public static AdminConnection RefreshAdminConnection(AdminConnection connection)
        {
            // A null connection passes through unchanged. A channel in any state other than
            // Opened, such as Faulted or Closed, is rebuilt.
            if (connection == null || ((ICommunicationObject)connection.Proxy).State == CommunicationState.Opened)
            {
                return connection;
            }

            // The replacement keeps the old address, binding, mode and latest bearer token, and it
            // overwrites the old entry under the same key.
            connection.Dispose();
            return connectionsBySpec[connection.spec] = new AdminConnection(connection.spec, connection.AdminServerName, connection.AdminServerPort,
                connection.binding, connection.securityMode, connection.BearerToken);
        }

        /// <summary>
        /// Splits "server[:port]"; a bare IPv6 address (several colons, no brackets) is all host.
        /// </summary>
        internal static void ParseAddress(string serverPortString, out string serverName, out int port)
        {
            serverName = serverPortString;
            port = DefaultPort;
            int lastColon = serverPortString.LastIndexOf(':');
            // The string is split only when it has exactly one colon, or when the last colon
            // follows ']'. "srv:8080" gives "srv" and 8080, and "[::1]:443" gives "[::1]" and 443,
            // keeping the brackets. "fe80::1" stays whole with port 80.
            if (lastColon > 0 && (serverPortString.Split(':').Length == 2 || serverPortString[lastColon - 1] == ']'))
            {
                serverName = serverPortString.Substring(0, lastColon);
                // NumberStyles.None rejects signs and whitespace, so "+80" and " 80" fail, as do
                // an empty port ("srv:") and any value outside 1–65535.
                if (!int.TryParse(serverPortString.Substring(lastColon + 1), NumberStyles.None, CultureInfo.InvariantCulture, out port) || port < 1 || port > 65535)
                {
                    throw new AdminConnectionException(SdkErrorId.InvalidPortNumber, ErrorCategory.InvalidArgument, ErrorMessages.InvalidPortNumber, serverPortString);
                }
            }

            // After a split the host has at least one character, since lastColon > 0, so only an
            // empty input reaches this error.
            if (serverName.Length == 0)
            {
                throw new AdminConnectionException(SdkErrorId.InvalidServerPortString, ErrorCategory.InvalidArgument, ErrorMessages.InvalidServerPortString, serverPortString);
            }
        }

        public void Dispose()
        {
            if (this.proxyFactory != null)
            {
                // Close can throw when the channel has faulted; Abort then tears the factory down
                // without a graceful close.
                try
                {
                    this.proxyFactory.Close();
                }
                catch
                {
                    this.proxyFactory.Abort();
                }

                this.proxyFactory = null;
            }
        }

        /// <summary>
        /// WindowsSecure: WS-HTTP with Windows message security; HttpWindowsSecure: WS-HTTPS with
        /// Windows transport security; WebsocketWindowsSecure: the same over WebSockets. With
        /// SecurityMode.None each is sent in the clear over http.
        /// </summary>
        private static Binding CreateBinding(SdkBinding binding, SecurityMode? securityMode)
        {
            switch (binding)
            {
                case SdkBinding.WindowsSecure:
                    // The second argument disables reliable sessions. A null mode defaults to
                    // Message security for this binding.
                    return Limit(new WSHttpBinding(securityMode ?? SecurityMode.Message, false));
                case SdkBinding.HttpWindowsSecure:
                    var httpsBinding = Limit(new WSHttpBinding(securityMode ?? SecurityMode.Transport, false));
                    httpsBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
                    return httpsBinding;
                case SdkBinding.WebsocketWindowsSecure:
                    // NetHttpBinding has its own security enum: None maps to None, and any other
                    // mode, null included, maps to Transport. It is not a WSHttpBinding, so Limit
                    // cannot take it, and the same limits are set inline.
                    var webSocketBinding = new NetHttpBinding(securityMode == SecurityMode.None ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.Transport);
                    webSocketBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
                    // Always forces WebSockets for every call, including plain request-reply
                    // operations.
                    webSocketBinding.WebSocketSettings.TransportUsage = WebSocketTransportUsage.Always;
                    webSocketBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                    webSocketBinding.ReaderQuotas.MaxStringContentLength = MaxStringContentLength;
                    webSocketBinding.ReaderQuotas.MaxArrayLength = MaxArrayLength;
                    webSocketBinding.SendTimeout = TimeSpan.FromSeconds(SendTimeoutInSeconds);
                    return webSocketBinding;
                default:
                    throw new ArgumentException("WCF binding type not supported");
            }
        }

        /// <summary>
        /// Sets the limits in place and returns the same instance, so it can wrap a constructor
        /// call.
        /// </summary>
        private static WSHttpBinding Limit(WSHttpBinding binding)
        {
            binding.MaxReceivedMessageSize = MaxReceivedMessageSize;
            binding.ReaderQuotas.MaxStringContentLength = MaxStringContentLength;
            binding.ReaderQuotas.MaxArrayLength = MaxArrayLength;
            binding.SendTimeout = TimeSpan.FromSeconds(SendTimeoutInSeconds);
            return binding;
        }
    }
}
