using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml;

namespace Obrotro.Configuration.Sdk.Utility
{
    /// <summary>
    /// Pipeline execution object that maintains an underlying connection.
    /// </summary>
    internal class AdminConnection<T> : IDisposable
        where T : class
    {
        #region Private fields

        /// <summary>
        /// Cached connections, keyed by their connection specification.
        /// </summary>
        private static readonly Dictionary<ConnectionSpec, AdminConnection<T>> connectionsBySpec = new Dictionary<ConnectionSpec, AdminConnection<T>>();

        /// <summary>
        /// Timeout for opening the channel.
        /// </summary>
        private readonly TimeSpan openTimeout = TimeSpan.FromSeconds(60);

        /// <summary>
        /// Specifies the connection to make.
        /// </summary>
        private readonly ConnectionSpec connectionSpec;

        /// <summary>
        /// Wcf proxy channel factory.
        /// </summary>
        private ChannelFactory<T> proxyFactory;

        /// <summary>
        /// Wcf proxy channel.
        /// </summary>
        private T proxy;

        #endregion

        /// <summary>
        /// Opens the channel at construction; callers get either an opened proxy or an exception.
        /// </summary>
        private AdminConnection(ConnectionSpec connectionSpec)
        {
            this.connectionSpec = connectionSpec;

            Exception failure = null;

            try
            {
                var benchmarkingBinding = CreateBindingFromSdkBinding(connectionSpec.SdkBinding);

                var endpointAddress = string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/{3}", WcfTypeToAddressStart(connectionSpec.SdkBinding), connectionSpec.ServerName, connectionSpec.Port, connectionSpec.Address);

                this.proxyFactory = new ChannelFactory<T>(benchmarkingBinding, new EndpointAddress(endpointAddress));
                // Timeout and serializer settings must be applied before CreateChannel, while the
                // factory is still unopened.
                ConfigureChannelFactorySettings(this.proxyFactory, openTimeout);
                this.proxy = proxyFactory.CreateChannel();

                IClientChannel proxyChannel = (IClientChannel)this.proxy;
                proxyChannel.Open();
            }
            catch (TimeoutException timeoutException)
            {
                failure = timeoutException;
            }
            catch (EndpointNotFoundException endpointEx)
            {
                failure = endpointEx;
            }
            catch (ServerTooBusyException serverBusyEx)
            {
                failure = serverBusyEx;
            }

            // Timeout, missing endpoint and busy server are reported as one CommunicationException
            // naming server, port and binding; other exceptions propagate unchanged.
            if (failure != null)
            {
                throw new CommunicationException(
                    string.Format(CultureInfo.CurrentCulture,
                        "Failed to connect to back-end server '{0}' on port {1} using binding {2}. The server may be off-line or may not be running the appropriate service", connectionSpec.ServerName, connectionSpec.Port, connectionSpec.SdkBinding),
                    failure);
            }
        }

        /// <summary>
        /// Specifies the proxy used to talk to the Sdk.
        /// </summary>
        internal T Proxy
        {
            get
            {
                return this.proxy;
            }
        }

        /// <summary>
        /// Gets the administrative WCF connection.
        /// </summary>
        /// <param name="serverPortString">'ServerName[:PortNumber]'</param>
        /// <param name="endpointAddress">The service address.</param>
        /// <param name="binding">The binding.</param>
        /// <returns></returns>
        public static AdminConnection<T> GetAdminConnection(string serverPortString, string endpointAddress, SdkBinding? binding)
        {
            // Parts not given fall back to the server, port and binding of the last new
            // connection, so later calls can omit them.
            string server = lastServerUsed;
            int port = lastPortUsed;
            SdkBinding encryptionLevel = binding ?? lastBindingUsed;

            // first populate the server name and port number from serverPortString
            if (!string.IsNullOrEmpty(serverPortString))
            {
                // crack the parameters
                server = serverPortString;
                var lastColon = serverPortString.LastIndexOf(':');
                // Splits off a port only when there is one colon, or when the last colon follows
                // "]" as in "[::1]:8080"; a bare IPv6 address is kept whole.
                if (lastColon > 0 && ((serverPortString.Split(':').Length == 2) || (serverPortString[lastColon - 1] == ']')))
                {
                    server = serverPortString.Substring(0, lastColon);
                    var portText = serverPortString.Substring(lastColon + 1);

                    bool bParsed = false;
                    try
                    {
                        port = int.Parse(portText, CultureInfo.InvariantCulture);
                        bParsed = true;
                    }
                    catch (ArgumentNullException)
                    {
                    }
                    catch (FormatException)
                    {
                    }
                    catch (OverflowException)
                    {
                    }

                    // A port text that is empty, non-numeric or too large becomes an
                    // InvalidPortNumber error.
                    if (!bParsed)
                    {
                        throw new AdminConnectionException(ReturnCode.InvalidPortNumber, ErrorCategory.InvalidArgument, serverPortString);
                    }
                }
                else
                {
                    // A server given without a port always uses port 80, not the last port used.
                    port = DefaultProxyPort;
                }
            }

            var theConnection = new ConnectionSpec(server, port, endpointAddress, encryptionLevel);
            AdminConnection<T> ac;
            // Connections are cached per spec in a static, unsynchronized dictionary, so the same
            // spec returns the same instance.
            if (!connectionsBySpec.TryGetValue(theConnection, out ac))
            {
                ac = connectionsBySpec[theConnection] = new AdminConnection<T>(theConnection);
                // The "last used" values are updated only when a new connection is created.
                lastServerUsed = server;
                lastPortUsed = port;
                lastBindingUsed = encryptionLevel;
            }

            // return the administrative Wcf connection
            return ac;
        }

        /// <summary>
        /// Disposes the given connection and replaces its cache entry; callers must drop their old
        /// reference.
        /// </summary>
        public static AdminConnection<T> RefreshWcf(AdminConnection<T> ac)
        {
            var spec = ac.connectionSpec;
            ac.Dispose();
            return connectionsBySpec[spec] = new AdminConnection<T>(spec);
        }

        /// <summary>
        /// Calls the and retry.
        /// </summary>
        /// <typeparam name="TResult">The type of the returned result.</typeparam>
        /// <param name="operation">The operation.</param>
        /// <returns>The operation result.</returns>
        public TResult CallAndRetry<TResult>(Func<TResult> operation)
        {
            // A disposed connection has a null factory and cannot create new channels.
            if (this.proxyFactory == null)
            {
                throw new ObjectDisposedException("AdminConnection");
            }

            try
            {
                return operation();
            }
            catch
            {
                // Perform Dispose and retry establishing new channel.
                IClientChannel proxyChannel = (IClientChannel)this.proxy;
                proxyChannel.Abort();
                proxyChannel.Dispose();

                // The new channel is not opened explicitly; WCF opens it on first call.
                this.proxy = this.proxyFactory.CreateChannel();
                return operation();
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Releases resources held by this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases resources held by this object.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && this.proxyFactory != null)
            {
                try
                {
                    // Close can throw on a faulted factory, in which case Abort releases it
                    // without waiting.
                    this.proxyFactory.Close();
                }
                catch
                {
                    this.proxyFactory.Abort();
                }

                // Nulling the factory marks the object disposed and makes repeated Dispose calls
                // do nothing.
                this.proxyFactory = null;

                AdminConnection<T> cached;
                if (connectionsBySpec.TryGetValue(this.connectionSpec, out cached) && cached == this)
                {
                    connectionsBySpec.Remove(this.connectionSpec);
                }
            }
        }

        #endregion

        private static System.ServiceModel.Channels.Binding CreateBindingFromSdkBinding(SdkBinding bindingType)
        {
            System.ServiceModel.Channels.Binding binding;
            XmlDictionaryReaderQuotas readerQuotas;

            switch (bindingType)
            {
                case SdkBinding.NetTcp:
                    {
                        var netTcpBinding =
                            new NetTcpBinding(SecurityMode.Transport, false);

                        readerQuotas = netTcpBinding.ReaderQuotas;
                        netTcpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = netTcpBinding;
                        break;
                    }
                case SdkBinding.WSHttp:
                case SdkBinding.SecureWSHttp:
                    {
                        var wsHttpBinding =
                                    new WSHttpBinding(bindingType == SdkBinding.SecureWSHttp ? SecurityMode.Transport : SecurityMode.Message, false);

                        readerQuotas = wsHttpBinding.ReaderQuotas;
                        wsHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        wsHttpBinding.UseDefaultWebProxy = false;
                        wsHttpBinding.BypassProxyOnLocal = true;
                        binding = wsHttpBinding;
                        break;
                    }
#if NETFRAMEWORK
                case SdkBinding.WSDualHttp:
                case SdkBinding.SecureWSDualHttp:
                    {
                        var wsDualHttpBinding =
                            new WSDualHttpBinding(WSDualHttpSecurityMode.Message);

                        readerQuotas = wsDualHttpBinding.ReaderQuotas;
                        wsDualHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = wsDualHttpBinding;
                        break;
                    }
                case SdkBinding.NetNamedPipe:
                    {
                        var netNamedPipeBinding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
                        readerQuotas = netNamedPipeBinding.ReaderQuotas;
                        netNamedPipeBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = netNamedPipeBinding;
                        break;
                    }

#endif
                case SdkBinding.BasicHttp:
                    {
                        var basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Message);
                        readerQuotas = basicHttpBinding.ReaderQuotas;
                        basicHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = basicHttpBinding;
                        break;
                    }

#if NETFRAMEWORK
                case SdkBinding.NetPeerTcp:
                    {
                        var netPeerTcpBinding = new NetPeerTcpBinding();
                        readerQuotas = netPeerTcpBinding.ReaderQuotas;
                        netPeerTcpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = netPeerTcpBinding;
                        break;
                    }

                case SdkBinding.Msmq:
                    {
                        var netMsmqBinding = new NetMsmqBinding(NetMsmqSecurityMode.Transport);
                        readerQuotas = netMsmqBinding.ReaderQuotas;
                        netMsmqBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = netMsmqBinding;
                        break;
                    }

#endif
                default:
                    throw new ArgumentException("WCF binding type not supported");
            }

            readerQuotas.MaxStringContentLength = MaxStringContentLength;
            readerQuotas.MaxArrayLength = MaxArrayLength;
            binding.SendTimeout = new TimeSpan(0, 0, SendTimeoutInSeconds);
            return binding;
        }

        /// <summary>
        /// Maximum number of items in an object graph for the data contract serializer.
        /// </summary>
        private const int MaxItemsInObjectGraph = 4000000;

        /// <summary>
        /// Maximum string content length in incoming messages.
        /// </summary>
        private const int MaxStringContentLength = 2097152;

        /// <summary>
        /// Maximum array length in incoming messages.
        /// </summary>
        private const int MaxArrayLength = 5242880;

        /// <summary>
        /// Maximum size of received messages.
        /// </summary>
        private const int MaxReceivedMessageSize = 41943040;

        /// <summary>
        /// Send timeout in seconds.
        /// </summary>
        private const int SendTimeoutInSeconds = 600;

        private static void ConfigureChannelFactorySettings(ChannelFactory factory, TimeSpan? openTimeout)
        {
            if (openTimeout.HasValue)
            {
                factory.Endpoint.Binding.OpenTimeout = openTimeout.Value;
            }

            // Lets the server impersonate the caller's Windows identity.
            factory.Credentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;

            // increase the default max items in object graph.
            DataContractSerializerOperationBehavior dataContractABehavior;

            foreach (var od in factory.Endpoint.Contract.Operations)
            {
                dataContractABehavior = od.Behaviors.Find<DataContractSerializerOperationBehavior>();

                // Only raises the limit; a larger configured value is kept.
                if (dataContractABehavior != null && dataContractABehavior.MaxItemsInObjectGraph < MaxItemsInObjectGraph)
                {
                    dataContractABehavior.MaxItemsInObjectGraph = MaxItemsInObjectGraph;
                }
            }
        }

        /// <summary>
        /// Must stay in step with CreateBindingFromSdkBinding; only SecureWSHttp, whose binding uses
        /// transport security, takes the https scheme.
        /// </summary>
        private static string WcfTypeToAddressStart(SdkBinding bindingType)
        {
            switch (bindingType)
            {
                case SdkBinding.NetTcp: return "net.tcp";
                case SdkBinding.WSHttp:
                case SdkBinding.BasicHttp:
                case SdkBinding.WSDualHttp:
                case SdkBinding.SecureWSDualHttp:
                    return "http";
                case SdkBinding.SecureWSHttp:
                    return "https";
                case SdkBinding.NetNamedPipe: return "net.pipe";
                case SdkBinding.NetPeerTcp: return "net.p2p";
                case SdkBinding.Msmq: return "net.msmq";
                default:
                    throw new ArgumentException("WCF binding type not supported");
            }
        }

        /// <summary>
        /// Process-wide defaults, shared by every connection of the same contract type T.
        /// </summary>
        private static string lastServerUsed = DefaultHost;
        private static int lastPortUsed = DefaultProxyPort;
        private static SdkBinding lastBindingUsed = DefaultProxyBinding;

        internal const string DefaultHost = "localhost";
        internal const int DefaultProxyPort = 80;
        internal const SdkBinding DefaultProxyBinding = SdkBinding.WSHttp;
    }

    /// <summary>
    /// Cache key; equality compares all four fields with ordinal, case-sensitive strings, so "Host"
    /// and "host" are separate connections.
    /// </summary>
    internal class ConnectionSpec : IEquatable<ConnectionSpec>
    {
        public ConnectionSpec(string serverName, int port, string address, SdkBinding sdkBinding)
        {
            ServerName = serverName;
            Port = port;
            this.Address = address;
            this.SdkBinding = sdkBinding;
        }

        /// <summary>
        /// Name of back end server.
        /// </summary>
        internal string ServerName { get; private set; }

        /// <summary>
        /// Back end port number.
        /// </summary>
        internal int Port { get; private set; }

        /// <summary>
        /// Service address.
        /// </summary>
        internal string Address { get; private set; }

        /// <summary>
        /// Encryption level.
        /// </summary>
        internal SdkBinding SdkBinding { get; private set; }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ConnectionSpec);
        }

        public override int GetHashCode()
        {
            // Throws NullReferenceException when ServerName or Address is null.
            return this.ServerName.GetHashCode() ^ this.Port ^ this.Address.GetHashCode() ^ (int)this.SdkBinding;
        }

        public bool Equals(ConnectionSpec other)
        {
            return other != null && other.ServerName == this.ServerName && other.Port == this.Port && other.Address == this.Address && other.SdkBinding == this.SdkBinding;
        }
    }
}
