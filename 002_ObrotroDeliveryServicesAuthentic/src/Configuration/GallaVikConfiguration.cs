using System;
using System.Collections.Generic;

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Interfaces
{
    /// <summary>
    /// How a password the gateway passes on is checked: by the explicit authenticator (Password), or not at all when
    /// the gateway's callback web service vouches for the user (WebServiceOnlyFallbackAccepted).
    /// </summary>
    public enum CredentialValidationMode
    {
        Password,
        WebServiceOnlyFallbackAccepted
    }

    /// <summary>
    /// A callback web service of a gateway; after a failure it is skipped until NextUsageTime.
    /// </summary>
    public class WebServiceEndpoint
    {
        public WebServiceEndpoint(Uri webServiceUri)
        {
            this.WebServiceUri = webServiceUri;
            this.NextUsageTime = DateTime.MinValue;
        }

        public Uri WebServiceUri { get; private set; }

        public DateTime NextUsageTime { get; set; }
    }

    /// <summary>
    /// What a request showed of the gateway that forwarded it: its headers and addresses.
    /// </summary>
    public class GatewayEvidence
    {
        public string GatewayHeader { get; set; }

        public string GatewayVipHeader { get; set; }

        public string RemoteServer { get; set; }

        public string XforwardedForHeader { get; set; }

        public string GatewayTrustCertRefHeader { get; set; }
    }

    /// <summary>
    /// A gateway this service trusts: the name it gives in X-Obrotro-Via, its cluster, the addresses its requests
    /// come from (none: any), and its callback web services. Evidence is that of the request it was found for.
    /// </summary>
    public class AccessGateway
    {
        public AccessGateway(string name, string cluster, IEnumerable<string> addresses, IEnumerable<WebServiceEndpoint> webServiceEndpoints)
        {
            this.Name = name;
            this.Cluster = cluster;
            this.Addresses = new List<string>(addresses ?? new string[0]);
            this.WebServiceEndpoints = new List<WebServiceEndpoint>(webServiceEndpoints ?? new WebServiceEndpoint[0]);
        }

        public string Name { get; private set; }

        public string Cluster { get; private set; }

        public IList<string> Addresses { get; private set; }

        public IList<WebServiceEndpoint> WebServiceEndpoints { get; private set; }

        public bool HasWebServices
        {
            get { return this.WebServiceEndpoints.Count > 0; }
        }

        public GatewayEvidence Evidence { get; private set; }

        /// <summary>This gateway as found for a request (its endpoints, and their state, are shared).</summary>
        public AccessGateway WithEvidence(GatewayEvidence evidence)
        {
            var copy = (AccessGateway)this.MemberwiseClone();
            copy.Evidence = evidence;
            return copy;
        }
    }
}

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Abstractions
{
    using System.Configuration;
    using System.Linq;
    using System.Xml.Linq;
    using Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Interfaces;
    using Obrotro.DeliveryServices.Configuration.Helpers;

    /// <summary>
    /// The gateway basic authentication settings: whether a gateway may sign a user in without a password, how a
    /// password it passes on is checked, and the trusted gateways.
    /// </summary>
    public class GallaVikSettings
    {
        public GallaVikSettings()
        {
            this.Gateways = new List<AccessGateway>();
        }

        public bool AllowsPasswordlessSso { get; set; }

        public CredentialValidationMode CredentialValidationMode { get; set; }

        public IList<AccessGateway> Gateways { get; private set; }
    }

    /// <summary>
    /// Reads obrotro.deliveryservices/gallaVik:
    /// <code>
    /// &lt;gallaVik allowsPasswordlessSso="true" credentialValidationMode="Password|WebServiceOnlyFallbackAccepted"&gt;
    ///   &lt;gateway name="gw.example" cluster="cluster1"&gt;
    ///     &lt;address value="10.0.0.5" /&gt;
    ///     &lt;webService uri="http://10.0.0.5/AuthenticationService.asmx" /&gt;
    ///   &lt;/gateway&gt;
    /// &lt;/gallaVik&gt;
    /// </code>
    /// </summary>
    public class GallaVikSettingsConfigurationParser
    {
        public const string SectionPath = "obrotro.deliveryservices/gallaVik";

        public GallaVikSettings CreateGallaVikSettings()
        {
            var section = ConfigurationUtil.GetSection(SectionPath) as GallaVikSection;
            if (section == null || section.Element == null)
            {
                throw new ConfigurationErrorsException(Properties.Resources.NoGallaVikSettings);
            }

            return Create(section.Element);
        }

        public static GallaVikSettings Create(XElement element)
        {
            XNamespace ns = element.Name.Namespace;
            string mode = (string)element.Attribute("credentialValidationMode");
            var settings = new GallaVikSettings
            {
                AllowsPasswordlessSso = (bool?)element.Attribute("allowsPasswordlessSso") ?? false,
                CredentialValidationMode = mode == null ? CredentialValidationMode.Password : (CredentialValidationMode)Enum.Parse(typeof(CredentialValidationMode), mode, true)
            };

            foreach (var gateway in element.Elements(ns + "gateway"))
            {
                string name = (string)gateway.Attribute("name");
                if (string.IsNullOrEmpty(name))
                {
                    throw new ConfigurationErrorsException("A gateway of " + SectionPath + " has no name.");
                }

                settings.Gateways.Add(new AccessGateway(
                    name,
                    (string)gateway.Attribute("cluster"),
                    gateway.Elements(ns + "address").Select(a => (string)a.Attribute("value")),
                    gateway.Elements(ns + "webService").Select(w => new WebServiceEndpoint(new Uri((string)w.Attribute("uri"))))));
            }

            return settings;
        }
    }

    /// <summary>The section obrotro.deliveryservices/gallaVik.</summary>
    public class GallaVikSection : XmlConfigurationSection
    {
    }
}
