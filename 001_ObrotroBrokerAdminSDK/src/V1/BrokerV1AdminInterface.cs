namespace Obrotro.Broker.Admin.SDK.V1
{
    using BrokerAdminSdk.V1;
    using System;
    using System.Globalization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml;

    /// <summary>
    /// Opens one channel to the broker's admin service at construction; callers must dispose it to
    /// close the channel and its factory.
    /// </summary>
    internal sealed class BrokerV1AdminInterface : IDisposable
    {
        #region Private Fields
        private readonly string ServerName;
        private readonly int Port;
        private readonly SdkBinding SdkBindingToUse;
        private ChannelFactory<IBrokerAdminService> factory = null;
        private IBrokerAdminService channel = null;
        #endregion

        #region Internal Constants

        // WcfServer related constants
        internal const string DefaultHost = "localhost";
        internal const int DefaultProxyPort = 80;
        internal const SdkBinding DefaultProxyBinding = SdkBinding.WSHttp;

        // WCF WS* bindings
        private const int MaxStringContentLength = 2 * 1024 * 1024;
        private const int MaxArrayLength = 5 * 1024 * 1024;
        /// <summary>
        /// 145 MiB, the largest single message a reply may carry; set on every binding type.
        /// </summary>
        private const int MaxReceivedMessageSize = 145 * 1024 * 1024;

        /// <summary>
        /// Ten minutes per call, applied to every binding.
        /// </summary>
        private const int SendTimeout_Seconds = 600;
        #endregion

        #region SdkBinding enumeration
        public enum SdkBinding
        {
            NetTcp,
            WSHttp,
            SecureWSHttp,
            NetNamedPipe,
            NetPeerTcp,
            Msmq,
            BasicHttp,
            WSDualHttp,
            SecureWSDualHttp
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The channel is opened here, so an unreachable server or a failed security handshake
        /// throws from the constructor rather than from the first call.
        /// </summary>
        public BrokerV1AdminInterface(string serverName, int port, SdkBinding sdkBindingToUse = SdkBinding.WSHttp)
        {
            this.ServerName = serverName;
            this.Port = port;
            this.SdkBindingToUse = sdkBindingToUse;

            var binding = CreateBindingFromSdkBinding(this.SdkBindingToUse);
            var address = new EndpointAddress(string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/Obrotro/BrokerAdminService", WcfTypeToAddressStart(this.SdkBindingToUse), this.ServerName, this.Port));

            this.factory = new ChannelFactory<IBrokerAdminService>(binding, address);
            this.channel = this.factory.CreateChannel();

            ((IClientChannel)this.channel).Open();
        }
        #endregion

        #region IBrokerAdminService method
        public ReturnRecord SetDBConnection(out string status, string dbConnection)
        {
            return this.channel.SetDBConnection(out status, dbConnection);
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Closes the channel before the factory, then nulls both, so a second Dispose skips the
        /// Close calls through the null checks.
        /// </summary>
        public void Dispose()
        {
            ((IClientChannel)this.channel)?.Close();
            this.factory?.Close();

            this.channel = null;
            this.factory = null;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Each case must assign both binding and quotas, because the shared quota and timeout
        /// settings after the switch dereference them.
        /// </summary>
        private static Binding CreateBindingFromSdkBinding(SdkBinding bindingType)
        {
            Binding binding = null;
            XmlDictionaryReaderQuotas quotas = null;

            switch (bindingType)
            {
                case SdkBinding.NetTcp:
                    {
                        var netTcpBinding = new NetTcpBinding(SecurityMode.Transport, false);
                        quotas = netTcpBinding.ReaderQuotas;
                        netTcpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = netTcpBinding;
                    }
                    break;
                case SdkBinding.WSHttp:
                // The secure variant uses transport security, matching the https scheme
                // chosen by WcfTypeToAddressStart.
                case SdkBinding.SecureWSHttp:
                    {
                        var wsHttpBinding = new WSHttpBinding(bindingType == SdkBinding.SecureWSHttp ? SecurityMode.Transport : SecurityMode.Message, false);
                        quotas = wsHttpBinding.ReaderQuotas;
                        wsHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        // The WS-HTTP binding skips the system proxy and connects directly, and
                        // BypassProxyOnLocal covers local addresses as well.
                        wsHttpBinding.UseDefaultWebProxy = false;
                        wsHttpBinding.BypassProxyOnLocal = true;
                        binding = wsHttpBinding;
                    }
                    break;
#if NETFRAMEWORK
                case SdkBinding.WSDualHttp:
                case SdkBinding.SecureWSDualHttp:
                    {
                        var wsDualHttpBinding = new WSDualHttpBinding(WSDualHttpSecurityMode.Message);
                        quotas = wsDualHttpBinding.ReaderQuotas;
                        wsDualHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = wsDualHttpBinding;
                    }
                    break;
                case SdkBinding.NetNamedPipe:
                    {
                        var netNamedPipeBinding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
                        quotas = netNamedPipeBinding.ReaderQuotas;
                        netNamedPipeBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = netNamedPipeBinding;
                    }
                    break;
#endif
                case SdkBinding.BasicHttp:
                    {
                        var basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Message);
                        quotas = basicHttpBinding.ReaderQuotas;
                        basicHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = basicHttpBinding;
                    }
                    break;
#if NETFRAMEWORK
                case SdkBinding.NetPeerTcp:
                    {
                        var netPeerTcpBinding = new NetPeerTcpBinding();
                        quotas = netPeerTcpBinding.ReaderQuotas;
                        netPeerTcpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = netPeerTcpBinding;
                    }
                    break;
                case SdkBinding.Msmq:
                    {
                        var netMsmqBinding = new NetMsmqBinding(NetMsmqSecurityMode.Transport);
                        quotas = netMsmqBinding.ReaderQuotas;
                        netMsmqBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                        binding = netMsmqBinding;
                    }
                    break;
#endif
                default:
                    throw new ArgumentException("WCF binding type not supported");
            }

            quotas.MaxStringContentLength = MaxStringContentLength;
            quotas.MaxArrayLength = MaxArrayLength;

            binding.SendTimeout = new TimeSpan(0, 0, SendTimeout_Seconds);

            return binding;
        }

        /// <summary>
        /// Maps each binding to its URI scheme; it must stay in step with
        /// CreateBindingFromSdkBinding, since the constructor calls both.
        /// </summary>
        private static string WcfTypeToAddressStart(SdkBinding bindingType)
        {
            string AddressStart = null;

            switch (bindingType)
            {
                case SdkBinding.NetTcp:
                    AddressStart = "net.tcp";
                    break;
                case SdkBinding.WSHttp:
                case SdkBinding.BasicHttp:
                case SdkBinding.WSDualHttp:
                case SdkBinding.SecureWSDualHttp:
                    AddressStart = "http";
                    break;
                case SdkBinding.SecureWSHttp:
                    AddressStart = "https";
                    break;
                case SdkBinding.NetNamedPipe:
                    AddressStart = "net.pipe";
                    break;
                case SdkBinding.NetPeerTcp:
                    AddressStart = "net.p2p";
                    break;
                case SdkBinding.Msmq:
                    AddressStart = "net.msmq";
                    break;
                default:
                    throw new ArgumentException("WCF binding type not supported");
            }

            return AddressStart;
        }
        #endregion
    }
}
