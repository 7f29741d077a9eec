using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.DeliveryServices.Security.Tokens;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;
using System.Xml.Linq;
using Obrotro.StoreFront.Configuration;

namespace Obrotro.Web.DeliveryServicesProxy.Config.Server
{
    /// <summary>
    /// How the site reaches the store: the &lt;serverSettings&gt; element of its configuration
    /// (&lt;discoveryService url="…" /&gt;, the store's discovery document; &lt;authentication&gt;, see
    /// AuthenticationSettings; &lt;resourcesService&gt;, &lt;appShortcuts&gt; and &lt;bundles&gt;, see
    /// StoreServiceSettings.cs), and the service URLs that discovery reads from the endpoints documents, by endpoint id.
    /// </summary>
    public class ServerSettings
    {
        private IDictionary<string, string> endpoints = new Dictionary<string, string>();

        public ServerSettings(XElement element)
        {
            XElement discovery = element.Element("discoveryService");
            this.DiscoveryServiceUrl = discovery == null ? null : (string)discovery.Attribute("url");
            this.DataStoreService = new DataStoreServiceSettings(this);
            this.Authentication = new AuthenticationSettings(element.Element("authentication") ?? new XElement("authentication"));
            this.TokenValidationService = new TokenValidationServiceSettings(this);
            this.ResourcesService = new ResourcesServiceSettings(this, element.Element("resourcesService"));
            this.SessionsService = new SessionsServiceSettings(this);
            this.AppShortcuts = new AppShortcutsSettings(element.Element("appShortcuts"));
            this.Bundles = new BundleElementCollection(element.Element("bundles"));
        }

        public string DiscoveryServiceUrl { get; private set; }

        /// <summary>Whether discovery has read the service URLs.</summary>
        public bool EndpointsInitialized { get; private set; }

        /// <summary>The store's service record from the discovery document (its XML), or null when it has none.</summary>
        public string ServiceRecord { get; private set; }

        public DataStoreServiceSettings DataStoreService { get; private set; }

        public AuthenticationSettings Authentication { get; private set; }

        public TokenValidationServiceSettings TokenValidationService { get; private set; }

        public ResourcesServiceSettings ResourcesService { get; private set; }

        public SessionsServiceSettings SessionsService { get; private set; }

        public AppShortcutsSettings AppShortcuts { get; private set; }

        public BundleElementCollection Bundles { get; private set; }

        /// <summary>The URL of the endpoint with the id, or null before discovery or when no document names it.</summary>
        public string GetEndpointUrl(string id)
        {
            string url;
            return this.endpoints.TryGetValue(id, out url) ? url : null;
        }

        /// <summary>Takes the service URLs and the service record that discovery read.</summary>
        internal void SetEndpoints(IDictionary<string, string> discovered, string serviceRecord)
        {
            this.endpoints = new Dictionary<string, string>(discovered, StringComparer.OrdinalIgnoreCase);
            this.ServiceRecord = serviceRecord;
            this.EndpointsInitialized = true;
        }
    }

    /// <summary>The data store service's URLs (endpoints DataStoreCreate and DataStoreRetrieve).</summary>
    public class DataStoreServiceSettings
    {
        private readonly ServerSettings settings;

        public DataStoreServiceSettings(ServerSettings settings)
        {
            this.settings = settings;
        }

        public string DataStoreCreateUrl
        {
            get { return this.settings.GetEndpointUrl("DataStoreCreate"); }
        }

        public string DataStoreRetrieveUrl
        {
            get { return this.settings.GetEndpointUrl("DataStoreRetrieve"); }
        }
    }

    /// <summary>The token validation service's URL (endpoint TokenValidation).</summary>
    public class TokenValidationServiceSettings
    {
        private readonly ServerSettings settings;

        public TokenValidationServiceSettings(ServerSettings settings)
        {
            this.settings = settings;
        }

        public string Url
        {
            get { return this.settings.GetEndpointUrl("TokenValidation"); }
        }
    }

    /// <summary>
    /// How users sign in to the site: &lt;authentication tokenLifetime="08:00:00" locationUrl="…"&gt; with the
    /// methods the site offers (&lt;authMethods&gt;&lt;method name="Gateway" /&gt;…, names of AuthenticationMethod)
    /// and the site's own token services (&lt;tokenService displayName="…" id="…" signingKey="base64"
    /// tokenLifetime="…" /&gt;), which sign what the site vouches for. The location is where the browser is sent to
    /// sign in when a service asks for a token the session lacks.
    /// </summary>
    public class AuthenticationSettings
    {
        public AuthenticationSettings(XElement element)
        {
            string lifetime = (string)element.Attribute("tokenLifetime");
            this.TokenLifeTime = string.IsNullOrEmpty(lifetime) ? TimeSpan.FromHours(8) : TimeSpan.Parse(lifetime);
            this.LocationUrl = (string)element.Attribute("locationUrl");
            this.AuthMethods = new AuthMethodsSettings(element.Element("authMethods"));
            this.TokenServices = element.Elements("tokenService").ToDictionary(
                e => (string)e.Attribute("displayName"),
                e => (ITokenService)new TokenService((string)e.Attribute("id"), Convert.FromBase64String((string)e.Attribute("signingKey")),
                    string.IsNullOrEmpty((string)e.Attribute("tokenLifetime")) ? this.TokenLifeTime : TimeSpan.Parse((string)e.Attribute("tokenLifetime"))));
        }

        public TimeSpan TokenLifeTime { get; private set; }

        public string LocationUrl { get; private set; }

        public AuthMethodsSettings AuthMethods { get; private set; }

        /// <summary>The site's token services, by display name.</summary>
        public IDictionary<string, ITokenService> TokenServices { get; private set; }
    }

    public class AuthMethodsSettings
    {
        private readonly List<AuthenticationMethod> methods;

        public AuthMethodsSettings(XElement element)
        {
            this.methods = element == null
                ? new List<AuthenticationMethod>()
                : element.Elements("method").Select(m => (AuthenticationMethod)Enum.Parse(typeof(AuthenticationMethod), (string)m.Attribute("name"), true)).ToList();
        }

        public List<AuthenticationMethod> ToAuthMethodList()
        {
            return new List<AuthenticationMethod>(this.methods);
        }
    }

    /// <summary>The ways to sign in to the site, as its configuration and the sign-in views name them.</summary>
    public enum AuthenticationMethod
    {
        ExplicitForms,
        GenericForms,
        Certificate,
        Gateway,
        DomainPassthrough,
        Smartcard,
        SubsequentCredsUpdateAccess,
        ObrotroAuth
    }
}
