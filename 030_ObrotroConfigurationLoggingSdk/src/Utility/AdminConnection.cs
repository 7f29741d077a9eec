using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml;
using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Utility
{

    /// <summary>
    /// Used by all SnapIns to encapsulate our connection to the server.
    /// </summary>
    /// <typeparam name="T">The WCF Interface Contract to use.</typeparam>
    internal class AdminConnection<T> : IDisposable where T : class
    {
        /// <summary>
        /// Used when no server has been given yet; GetAdminConnection then falls back to the last
        /// server used, not this value.
        /// </summary>
        internal const string DefaultHost = "localhost";
        internal const int DefaultProxyPort = 80;
        internal const SdkBinding DefaultProxyBinding = SdkBinding.WSHttp;

        /// <summary>
        /// Raised on every contract operation whose serializer allows fewer items; a higher
        /// existing limit is kept.
        /// </summary>
        private const int MaxItemsInObjectGraph = 4000000;
        /// <summary>
        /// 262144 * 8 is 2,097,152 characters for any single string in a message.
        /// </summary>
        private const int MaxStringContentLength = 262144 * 8; // 2MB
        private const int MaxArrayLength = 1024 * 1024 * 5; // 5MB
        /// <summary>
        /// 40 MB is 41,943,040 bytes; every binding gets this as its receive limit.
        /// </summary>
        private const int MaxReceivedMessageSize = 1024 * 1024 * 40; // 40MB
        /// <summary>
        /// Applied to every binding as the send timeout, so one call can wait up to ten minutes.
        /// </summary>
        private const int SendTimeoutInSeconds = 600;

        /// <summary>
        /// One open connection per distinct server, port, address and binding, shared by every
        /// caller in the process with no locking.
        /// </summary>
        private static readonly Dictionary<ConnectionSpec, AdminConnection<T>> connectionsBySpec = new Dictionary<ConnectionSpec, AdminConnection<T>>();
        /// <summary>
        /// These hold the values of the last connection actually created, so a later call with no
        /// server string reuses that server.
        /// </summary>
        private static string lastServerUsed = DefaultHost;
        private static int lastPortUsed = DefaultProxyPort;
        private static SdkBinding lastBindingUsed = DefaultProxyBinding;

        private readonly ConnectionSpec connectionSpec;
        /// <summary>
        /// Only the open step is limited to one minute; calls use the longer send timeout.
        /// </summary>
        private readonly TimeSpan openTimeout = TimeSpan.FromSeconds(60);

        private ChannelFactory<T> proxyFactory;
        private T proxy;

        /// <summary>
        /// Internal constructor.  Opens the connection to the service.
        /// </summary>
        private AdminConnection(ConnectionSpec connectionSpec)
        {
            this.connectionSpec = connectionSpec;

            Exception connectionFailureException = null;
            // Only timeout, missing endpoint and busy server are rewrapped; other failures
            // propagate as thrown.
            try
            {
                var binding = CreateBindingFromSdkBinding(connectionSpec.SdkBinding);
                // Example:  http://localhost:80/ConfigurationLoggingService  
                var ep_address = string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/{3}",
                                                WcfTypeToAddressStart(connectionSpec.SdkBinding),
                                                connectionSpec.ServerName, connectionSpec.Port,connectionSpec.Address);
                proxyFactory = new ChannelFactory<T>(binding, new EndpointAddress(ep_address));
                // Settings must be changed before CreateChannel, since the channel takes them from
                // the factory at creation.
                ConfigureChannelFactorySettings(proxyFactory, openTimeout);
                proxy = proxyFactory.CreateChannel();
                var channel = (IClientChannel)proxy;
                channel.Open();
            }
            catch (TimeoutException ex)
            {
                connectionFailureException = ex;
            }
            catch (EndpointNotFoundException ex)
            {
                connectionFailureException = ex;
            }
            catch (ServerTooBusyException ex)
            {
                connectionFailureException = ex;
            }
            // The original exception is kept as the inner exception, so callers can still tell
            // which of the three failures happened.
            if (connectionFailureException != null)
            {
                throw new CommunicationException(
                    string.Format(CultureInfo.CurrentCulture,"Failed to connect to back-end server '{0}' on port {1} using binding {2}. The server may be off-line or may not be running the appropriate service",
                    connectionSpec.ServerName, connectionSpec.Port, connectionSpec.SdkBinding),
                    connectionFailureException);
            }
        }

        /// <summary>
        /// The proxy to talk to the service.
        /// </summary>
        internal T Proxy
        {
            get
            {
                return proxy;
            }
        }

        /// <summary>
        /// Factory method to create AdminConnection classes.
        /// </summary>
        /// <param name="serverPortString">Server name and port name as a string separated by a colon (:) - ex computer:5000</param>
        /// <param name="endpointAddress">Address of the service</param>
        /// <param name="binding">The WCF binding type to use</param>
        /// <returns>An AdminConnection instance.</returns>
        public static AdminConnection<T> GetAdminConnection(string serverPortString, string endpointAddress, SdkBinding? binding)
        {
            string serverName = lastServerUsed;
            int serverPort = lastPortUsed;
            // An explicit binding wins; otherwise the binding of the last created connection is
            // used.
            var bindingType = binding ?? lastBindingUsed;

            // if we aren't using the last server/port combination, parse the new one to create a new connection if needed.
            if (!String.IsNullOrEmpty(serverPortString))
            {
                // With no colon, or more than one colon and no closing bracket before the last
                // one, the whole string is taken as the server name.
                serverName = serverPortString;
                int ind = serverPortString.LastIndexOf(':');

                // "host:5000" has one colon; "[::1]:5000" passes through the bracket test; a bare
                // "::1" is treated as a server name without a port.
                if (ind > 0 && (serverPortString.Split(':').Length == 2 || serverPortString[ind - 1] == ']')) //existing port string can be in form of serverName:port
                {
                    serverName = serverPortString.Substring(0, ind);
                    string portString = serverPortString.Substring(ind + 1);
                    bool isValidPort = false;
                    try
                    {
                        // An empty port after the colon, as in "host:", gives a FormatException
                        // and is reported as an invalid port.
                        serverPort = Int32.Parse(portString, CultureInfo.InvariantCulture);
                        isValidPort = true;
                    }
                    catch (ArgumentNullException) { }
                    catch (FormatException) { }
                    catch (OverflowException) { }

                    if (!isValidPort)
                        throw new AdminConnectionException(
                            ReturnCode.InvalidPortNumber,
                            ErrorCategory.InvalidArgument,
                            serverPortString);
                }
                else
                {   // Server parameter was ServerName only - default to the default port number
                    // A server given without a port gets port 80, not the last port used.
                    serverPort = DefaultProxyPort;
                }
            }
            ConnectionSpec spec = new ConnectionSpec(serverName, serverPort, endpointAddress, bindingType);

            AdminConnection<T> ac;

            // A failing constructor throws before the dictionary or the last-used values are
            // updated, so a bad server is not remembered.
            if (!connectionsBySpec.TryGetValue(spec, out ac))
            {
                AdminConnection<T> newAC = new AdminConnection<T>(spec);
                ac = connectionsBySpec[spec] = newAC;

                // default values for next usage
                lastServerUsed = serverName;
                lastPortUsed = serverPort;
                lastBindingUsed = bindingType;
            }

            return ac;
        }

        /// <summary>
        /// When the WCF connection to the server is reset,
        /// the AdminConnection object cached in the session
        /// becomes useless, because it holds all the old
        /// WCF connection objects.
        /// Use this function to replace the AdminConnection
        /// with a new one tied to the new WCF connection objects.
        /// </summary>
        /// <returns>A new AdminConnection instance.</returns>
        public static AdminConnection<T> RefreshWcf(AdminConnection<T> ac)
        {
            // save off the connection-spec key with-which to associate the new AdminConnection
            ConnectionSpec key = ac.connectionSpec;

            // dispose the old connection object
            ac.Dispose();
            connectionsBySpec.Remove(key);

            // create a new one and update with appropriate connection spec key
            AdminConnection<T> newAC = new AdminConnection<T>(key);
            // The constructor runs after the old one is disposed and removed; if it throws, a
            // later lookup creates a fresh connection.
            return connectionsBySpec[key] = newAC;
        }
        /// <summary>
        /// Stub method to enable call and retry through AdminProxy.  
        /// </summary>
        public TResult CallAndRetry<TResult>(Func<TResult> operation)
        { 
            // Dispose clears the factory, so a null factory marks a disposed connection.
            if(proxyFactory == null)
            {
                throw new ObjectDisposedException("AdminConnection");
            }

            // Any exception, including a service fault, causes exactly one retry on a fresh
            // channel; a second failure propagates to the caller.
            try
            {
                return operation.Invoke();
            }
            catch
            {
                IClientChannel ch = (IClientChannel)proxy;
                ch.Abort();
                ch.Dispose();
                // The new channel is not opened here; it opens on first use of the second attempt.
                proxy = proxyFactory.CreateChannel();
                return operation.Invoke();
            }
        }

        /// <summary>
        /// Disposes the AdminConnection
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Closing the factory also closes the channels it created, so the proxy is not closed
            // separately.
            if (disposing && proxyFactory != null)
            {
                try
                {
                    proxyFactory.Close();
                }
                catch
                {
                    // Close can throw on a faulted factory; Abort then releases it without a
                    // graceful shutdown.
                    proxyFactory.Abort();
                }

                // Cleared even after Abort, so a second Dispose does nothing and CallAndRetry
                // reports disposal.
                proxyFactory = null;
            }
        }

        /// <summary>
        /// Builds a WCF Binding object based on the given binding type.
        /// </summary>
        /// <param name="bindingType">The desired binding/communication type</param>
        /// <returns> The appropriately configured binding object.</returns>
        private static Binding CreateBindingFromSdkBinding(SdkBinding bindingType)
        {
            Binding binding;
            XmlDictionaryReaderQuotas readerQuotas;

            switch (bindingType)
            {
                case SdkBinding.NetTcp:
                    // Transport security and no reliable session.
                    NetTcpBinding netTcpBinding = new NetTcpBinding(SecurityMode.Transport, false);
                    readerQuotas = netTcpBinding.ReaderQuotas;
                    netTcpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                    binding = netTcpBinding;
                    break;

                case SdkBinding.WSHttp: // fall through
                case SdkBinding.SecureWSHttp:
                    // Plain WSHttp uses message security; secure WSHttp uses transport security,
                    // matching its https address scheme.
                    WSHttpBinding wsHttpBinding = new WSHttpBinding(bindingType == SdkBinding.SecureWSHttp ? SecurityMode.Transport : SecurityMode.Message, false);
                    readerQuotas = wsHttpBinding.ReaderQuotas;
                    wsHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                    // Calls go directly to the server rather than through the system web proxy.
                    wsHttpBinding.UseDefaultWebProxy = false;
                    wsHttpBinding.BypassProxyOnLocal = true;
                    binding = wsHttpBinding;
                    break;

#if NETFRAMEWORK
                case SdkBinding.WSDualHttp: // fall through
                case SdkBinding.SecureWSDualHttp:
                    WSDualHttpBinding wsDualHttpBinding = new WSDualHttpBinding(WSDualHttpSecurityMode.Message);
                    readerQuotas = wsDualHttpBinding.ReaderQuotas;
                    wsDualHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                    binding = wsDualHttpBinding;
                    break;

                case SdkBinding.NetNamedPipe:
                    NetNamedPipeBinding netNamedPipeBinding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
                    readerQuotas = netNamedPipeBinding.ReaderQuotas;
                    netNamedPipeBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                    binding = netNamedPipeBinding;
                    break;

#endif
                case SdkBinding.BasicHttp:
                    BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Message);
                    readerQuotas = basicHttpBinding.ReaderQuotas;
                    basicHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                    binding = basicHttpBinding;
                    break;

#if NETFRAMEWORK
                case SdkBinding.NetPeerTcp:
                    NetPeerTcpBinding netPeerTcpBinding = new NetPeerTcpBinding();
                    readerQuotas = netPeerTcpBinding.ReaderQuotas;
                    netPeerTcpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                    binding = netPeerTcpBinding;
                    break;

                case SdkBinding.Msmq:
                    NetMsmqBinding netMsmqBinding = new NetMsmqBinding(NetMsmqSecurityMode.Transport);
                    readerQuotas = netMsmqBinding.ReaderQuotas;
                    netMsmqBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                    binding = netMsmqBinding;
                    break;

#endif
                default:
                    throw new ArgumentException("WCF binding type not supported");
            }

            // The quotas come from each binding, so setting them once here applies to whichever
            // was built.
            readerQuotas.MaxStringContentLength = MaxStringContentLength;
            readerQuotas.MaxArrayLength = MaxArrayLength;
            binding.SendTimeout = new TimeSpan(0, 0, SendTimeoutInSeconds);

            return binding;
        }

        private static void ConfigureChannelFactorySettings(ChannelFactory factory, TimeSpan? openTimeout)
        {
            if (openTimeout != null)
            {
                // Changes the binding object shared with the factory endpoint, after the factory
                // has been created from it.
                factory.Endpoint.Binding.OpenTimeout = (TimeSpan)openTimeout;
            }

            // allow WCF impersonation to occur.
            // (without this, WCF operation will occur with whatever default
            // TokenImpersonationLevel is set - which is typically Identification.)
            factory.Credentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;

            // Change the max items in an object graph.
            foreach (var op in factory.Endpoint.Contract.Operations)
            {
                var behavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>();

                if (behavior != null && behavior.MaxItemsInObjectGraph < MaxItemsInObjectGraph)
                {
                    behavior.MaxItemsInObjectGraph = MaxItemsInObjectGraph;
                }
            }
        }

        /// <summary>
        /// Returns WCF protocol URI string corresponding to the given Binding Type.
        /// </summary>
        /// <param name="bindingType">The desired binding/communication type.</param>
        /// <returns>The URI string corresponding to bindingType</returns>
        private static string WcfTypeToAddressStart(SdkBinding bindingType)
        {
            // Must list the same binding types as CreateBindingFromSdkBinding, or a connection
            // fails for a type the other supports.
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
