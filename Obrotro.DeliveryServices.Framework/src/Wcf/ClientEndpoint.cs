using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Obrotro.DeliveryServices.Configuration.Helpers;
using Obrotro.DeliveryServices.Wcf.Configuration.Interfaces;

namespace Obrotro.DeliveryServices.Wcf.Configuration.Interfaces
{
    /// <summary>The address of a WCF service and the binding to reach it with.</summary>
    public interface IClientEndpoint
    {
        Uri Uri { get; }

        Binding GetBinding();
    }
}

namespace Obrotro.DeliveryServices.Wcf.Configuration
{
    /// <summary>
    /// An endpoint whose binding follows its scheme: basic HTTP for http://, TCP without transport security for
    /// net.tcp://.
    /// </summary>
    public class ClientEndpoint : IClientEndpoint
    {
        public ClientEndpoint(Uri uri)
        {
            if (uri == null) throw new ArgumentNullException("uri");
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeNetTcp)
            {
                throw new ConfigurationErrorsException("Unsupported service address: " + uri);
            }

            this.Uri = uri;
        }

        public Uri Uri { get; private set; }

        public Binding GetBinding()
        {
            return this.Uri.Scheme == Uri.UriSchemeHttp ? (Binding)new BasicHttpBinding() : new NetTcpBinding(SecurityMode.None);
        }

        /// <summary>The endpoint named by the address attribute of a configuration section.</summary>
        public static ClientEndpoint FromSection(string sectionPath)
        {
            var section = ConfigurationUtil.GetSection(sectionPath) as XmlConfigurationSection;
            string address = section == null ? null : section.GetAttribute("address");
            if (string.IsNullOrEmpty(address))
            {
                throw new ConfigurationErrorsException("The section " + sectionPath + " needs an address.");
            }

            return new ClientEndpoint(new Uri(address));
        }
    }
}
