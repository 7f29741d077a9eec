using System;
using System.Collections.Generic;
using System.Globalization;
using System.Management.Automation;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Principal;
using System.Xml;

using NetTcpBinding = System.ServiceModel.NetTcpBinding;

namespace Obrotro.Host.Sdk.Utility
{
    /// <summary>
    /// Cached WCF client per ConnectionSpec. The static cache and last-used hints are process-wide
    /// and unsynchronised.
    /// </summary>
    internal class AdminConnection<T> : IDisposable where T : class
    {
        internal const string DefaultHost = "localhost";

        internal const int DefaultProxyPort = 80;

        internal const SdkBinding DefaultProxyBinding = SdkBinding.WSHttp;

        private const int MaxItemsInObjectGraph = 4000000;

        private const int MaxStringContentLength = 2097152;

        private const int MaxArrayLength = 5242880;

        private const int MaxReceivedMessageSize = 41943040;

        private const int SendTimeoutInSeconds = 600;

        /// <summary>
        /// Static fields of a generic class are separate for each T, so every contract has its own
        /// cache and hints.
        /// </summary>
        private static readonly Dictionary<ConnectionSpec, AdminConnection<T>> connectionsBySpec = new Dictionary<ConnectionSpec, AdminConnection<T>>();
        // We can  make this a part of ConnectionSpec, if it becomes required.
        // Static state to track the last server and port we successfully connected to.
        // It's only used if we auto connect (no -AdminAddress:port specified).
        // This is per-process, not per [shell,runspace]. This is OK given that it's
        // only used as a hint for the next auto connection.
        private static string lastServerUsed = DefaultHost;

        private static int lastPortUsed = DefaultProxyPort;

        private static SdkBinding lastBindingUsed = DefaultProxyBinding;

        private readonly ConnectionSpec connectionSpec;

        private readonly TimeSpan openTimeout = TimeSpan.FromSeconds(60);

        private ChannelFactory<T> proxyFactory;

        private T proxy;

        private AdminConnection(ConnectionSpec connectionSpec)
        {
            this.connectionSpec = connectionSpec;
            Exception caughtException = null;
            try
            {
                Binding binding = CreateBindingFromSdkBinding(connectionSpec.SdkBinding);

                var serviceUri = string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/{3}",
                    WcfTypeToAddressStart(connectionSpec.SdkBinding),
                    connectionSpec.ServerName,
                    connectionSpec.Port,
                    connectionSpec.Address);

                proxyFactory = new ChannelFactory<T>(binding, new EndpointAddress(serviceUri));
      
                ConfigureChannelFactorySettings(proxyFactory, openTimeout);

                proxy = proxyFactory.CreateChannel();

                //open channel to determine connection specification is valid
                IClientChannel channel = (IClientChannel)proxy;
                // The channel is opened at once so a bad host, port or binding fails here rather
                // than on the first call.
                channel.Open();
            }
            catch (TimeoutException ex)
            {
                caughtException = ex;
            }
            catch (EndpointNotFoundException ex)
            {
                caughtException = ex;
            }
            catch (ServerTooBusyException ex)
            {
                caughtException = ex;
            }
            // Only timeout, endpoint-not-found and server-busy errors are rewrapped; other
            // failures propagate unchanged.
            if (caughtException != null)
            {
                throw new CommunicationException(
                    string.Format(CultureInfo.CurrentCulture, "Failed to connect to back-end server '{0}' on port {1} using binding {2}. The server may be off-line or may not be running the appropriate service", connectionSpec.ServerName, connectionSpec.Port, connectionSpec.SdkBinding), 
                    caughtException);
            }
        }

        internal T Proxy
        {
            get
            {
                return proxy;
            }
        }

        // serverPortString specifies the address and the port number to connect to.
        // It can have one of the following formats, each specifying only port (and not binding):
        //   address,
        //   address:port,
        //   [address]:port
        // Note: [address] only supports IPv6 style address with port at present
        // The literal format examples of serverPortString:
        //   localhost
        //   servername
        //   servername:85
        //   [1::]:85
        // The serverPortString and endpointAddress are kept separate to allow scenarios, that really do not occur much,
        // where the the client caches multiple end points on the same host. For instance, this could occur when there are 
        // multiple controllers hosted on the same machine. (master, remote, ...)
        public static AdminConnection<T> GetAdminConnection(string serverPortString, string endpointAddress, SdkBinding? binding)
        {
            // If not specified, use (same as) last server and port we connected to 
            // (or defaults if we haven't connected yet from this process).
            // Default values are specified as constants at the top of the class

            string serverName = lastServerUsed;

            int portNumber = lastPortUsed;

            var bindingToUse = (binding ?? lastBindingUsed);

            if (!string.IsNullOrEmpty(serverPortString))
            {
                serverName = serverPortString;
                // An explicit host without a port uses 80, not the last port used.
                portNumber = DefaultProxyPort;

                // A single colon, or a colon right after ']', marks a port; a bare IPv6 address
                // with several colons is taken whole as the host.
                var lastIndexOfSemiColon = serverPortString.LastIndexOf(':');
                if (lastIndexOfSemiColon > 0)
                {
                    if (serverPortString.Split(':').Length == 2 ||
                        serverPortString[lastIndexOfSemiColon - 1] == ']')
                    {
                        // For "[1::]:85" the host keeps its brackets, "[1::]", which goes straight
                        // into the URI.
                        serverName = serverPortString.Substring(0, lastIndexOfSemiColon);
                        var portString = serverPortString.Substring(lastIndexOfSemiColon + 1);

                        try
                        {
                            // better to use i18n-independent invariant
                            portNumber = int.Parse(portString, CultureInfo.InvariantCulture);
                        }
                        catch (ArgumentNullException)
                        {
                            throw new AdminConnectionException(
                                ReturnCode.InvalidPortNumber,
                                ErrorCategory.InvalidArgument,
                                serverPortString);
                        }
                        catch (FormatException)
                        {
                            throw new AdminConnectionException(
                                ReturnCode.InvalidPortNumber,
                                ErrorCategory.InvalidArgument,
                                serverPortString);
                        }
                        catch (OverflowException)
                        {
                            throw new AdminConnectionException(
                                ReturnCode.InvalidPortNumber,
                                ErrorCategory.InvalidArgument,
                                serverPortString);
                        }
                    }
                }
            }

            var connectionSpec = new ConnectionSpec(serverName, portNumber, endpointAddress, bindingToUse);

            AdminConnection<T> connection, connectionToAdd;
            // A spec that was never cached is connected now, and the hints update only after that
            // connection opens.
            if (!connectionsBySpec.TryGetValue(connectionSpec, out connection))
            {
                connectionToAdd = new AdminConnection<T>(connectionSpec);
                connection = connectionsBySpec[connectionSpec] = connectionToAdd;

                // We have connected with the specified port number (or defaults), 
                // so remember it as the next time we see an absence of port spec, so use the correct port number.
                lastServerUsed = serverName;
                lastPortUsed = portNumber;
                lastBindingUsed = bindingToUse;
            }

            return connection;
        }

        /// <summary>
        /// Replaces the cached entry with a fresh connection; if the reconnect throws, the cache
        /// holds no entry for that spec.
        /// </summary>
        public static AdminConnection<T> RefreshWcf(AdminConnection<T> ac)
        {
            var serverName = ac.connectionSpec;
            ac.Dispose();
            connectionsBySpec.Remove(serverName);

            return (connectionsBySpec[serverName] = new AdminConnection<T>(serverName));
        }

        /// <summary>
        /// Performs the given WCF operation against this connection, but if the operation
        /// fails with an exception, will abort and recreate the proxy and retry that operation
        /// one time.
        /// This method does not capture exceptions; the caller must wrap operation in a
        /// <code>try-catch</code> or via <see cref="HandleAdminExceptionExtensions.TryInvoke{TResult}" />
        /// </summary>
        /// <typeparam name="TResult">The return type of the operation</typeparam>
        /// <param name="operation">The operation to perform.</param>
        /// <returns>The value returned by the operation, if successful.</returns>
        public TResult CallAndRetry<TResult>(Func<TResult> operation)
        {
            // A null factory means Dispose has run.
            if (proxyFactory == null)
                throw new ObjectDisposedException("AdminConnection");
            try
            {
                return operation();
            }
            catch
            {
                var channel = (IClientChannel)proxy;
                channel.Abort();
                channel.Dispose();
                proxy = proxyFactory.CreateChannel();
                return operation();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Close can throw on a faulted factory, so Abort is the fallback; the factory is
            // nulled either way so later calls see it as disposed.
            if (disposing && proxyFactory != null)
            {
                try
                {
                    proxyFactory.Close();
                }
                catch
                {
                    proxyFactory.Abort();
                }
                proxyFactory = null;
            }
        }

        private static Binding CreateBindingFromSdkBinding(SdkBinding bindingType)
        {
            Binding binding;
            XmlDictionaryReaderQuotas readerQuotas;

            switch (bindingType)
            {
                case SdkBinding.NetTcp:
                    {
                        var netTcpBinding = new NetTcpBinding(SecurityMode.Transport, false);
                        readerQuotas = netTcpBinding.ReaderQuotas;
                        netTcpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = netTcpBinding;
                    }
                    break;

                case SdkBinding.WSHttp:
                case SdkBinding.SecureWSHttp:
                    {
                        var wsHttpBinding = new WSHttpBinding(bindingType == SdkBinding.SecureWSHttp ? SecurityMode.Transport : SecurityMode.Message, false);
                        readerQuotas = wsHttpBinding.ReaderQuotas;
                        wsHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        wsHttpBinding.UseDefaultWebProxy = false;
                        wsHttpBinding.BypassProxyOnLocal = true;
                        binding = wsHttpBinding;
                    }
                    break;

#if NETFRAMEWORK
                case SdkBinding.WSDualHttp:
                case SdkBinding.SecureWSDualHttp:
                    {
                        var wsDualhttpBinding = new WSDualHttpBinding(WSDualHttpSecurityMode.Message);
                        readerQuotas = wsDualhttpBinding.ReaderQuotas;
                        wsDualhttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = wsDualhttpBinding;
                    }
                    break;

                case SdkBinding.NetNamedPipe:
                    {
                        var netNamedPipeBinding =new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
                        readerQuotas = netNamedPipeBinding.ReaderQuotas;
                        netNamedPipeBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = netNamedPipeBinding;
                    }
                    break;

#endif
                case SdkBinding.BasicHttp:
                    {
                        var basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Message);
                        readerQuotas = basicHttpBinding.ReaderQuotas;
                        basicHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = basicHttpBinding;
                    }
                    break;

#if NETFRAMEWORK
                case SdkBinding.NetPeerTcp:
                    {
                        var netPeerTCPBinding = new NetPeerTcpBinding();
                        readerQuotas = netPeerTCPBinding.ReaderQuotas;
                        netPeerTCPBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = netPeerTCPBinding;
                    }
                    break;

                case SdkBinding.Msmq:
                    {
                        var netMsmqBinding = new NetMsmqBinding(NetMsmqSecurityMode.Transport);
                        readerQuotas = netMsmqBinding.ReaderQuotas;
                        netMsmqBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = netMsmqBinding;
                    }
                    break;
#endif
                default :
                    throw new ArgumentException("WCF binding type not supported");
            }

            // The quotas apply to whichever binding the switch chose; unsupported values throw
            // before this point.
            readerQuotas.MaxStringContentLength = MaxStringContentLength;
            readerQuotas.MaxArrayLength = MaxArrayLength;
            binding.SendTimeout = new TimeSpan(0, 0, SendTimeoutInSeconds);

            return binding;
        }

        private static void ConfigureChannelFactorySettings(ChannelFactory factory, TimeSpan? openTimeout)
        {
            if (openTimeout.HasValue)
                factory.Endpoint.Binding.OpenTimeout = openTimeout.Value;

            // Lets the service impersonate the caller's Windows identity.
            factory.Credentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;

            foreach (var operation in factory.Endpoint.Contract.Operations)
            {
                var operationBehavior = operation.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>();
                // Following is a required step for graph with size greater than 64
                // (Graph with 49153 objects has been observed in QoS DB)
                // We can also store the default value here and revert, but 
                // this class is only used as a proxy for one way communication
                // so existing state does not matter for the new connection
                if (operationBehavior != null && operationBehavior.MaxItemsInObjectGraph < MaxItemsInObjectGraph)
                    operationBehavior.MaxItemsInObjectGraph = MaxItemsInObjectGraph;
            }
        }

        /// <summary>
        /// The scheme must match the binding built by CreateBindingFromSdkBinding for the same
        /// value.
        /// </summary>
        private static string WcfTypeToAddressStart(SdkBinding bindingType)
        {
            switch (bindingType)
            {
                case SdkBinding.NetTcp:
                    return "net.tcp";

                case SdkBinding.WSHttp:
                case SdkBinding.BasicHttp:
                case SdkBinding.WSDualHttp:
                case SdkBinding.SecureWSDualHttp:
                    return "http";

                case SdkBinding.SecureWSHttp:
                    return "https";
                case SdkBinding.NetNamedPipe:
                    return "net.pipe";
                case SdkBinding.NetPeerTcp:
                    return "net.p2p";
                case SdkBinding.Msmq:
                    return "net.msmq";

                default:
                    throw new ArgumentException("WCF binding type not supported");
            }
        }
    }
}
