using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using Obrotro.DeliveryServices.Tests;

namespace Obrotro.Web.DeliveryServicesProxy.Tests
{
    /// <summary>
    /// The store's side and the web site as the README starts them, each on a free port: stubs/StoreServices with
    /// the seed's endpoints documents and authentication services, the gateway callback and delegated sign-in
    /// stand-ins, 017's site (discovery document, data store, gateway sign-in) and the web site over HTTPS. The
    /// web site offers a Windows client (a file of its bin) and its start page as the HTML5 client.
    /// </summary>
    public sealed class WebSiteFixture : IDisposable
    {
        public const string WebSiteFolder = "Obrotro.Web.Proxy/site";

        private readonly List<SiteHost> hosts = new List<SiteHost>();
        private readonly string seed = Path.GetTempFileName();
        private readonly int gatewayCallbackPort;
        private readonly int delegatedAuthenticationPort;

        public WebSiteFixture()
        {
            this.StorePort = SiteHost.FreePort();
            this.DeliveryServicesPort = SiteHost.FreePort();
            string stub = Path.Combine(SiteHost.RepositoryRoot, "stubs", "StoreServices");
            File.WriteAllText(this.seed, File.ReadAllText(Path.Combine(stub, "store.xml")).Replace(":18080/", ":" + this.DeliveryServicesPort + "/"));
            this.hosts.Add(SiteHost.RunStandIn(Path.Combine(stub, "bin", "StoreServices.exe"), "--port " + this.StorePort + " --seed \"" + this.seed + "\" --users \"" + Path.Combine(stub, "users.txt") + "\"", this.StorePort));
            this.hosts.Add(RunStandIn("GatewayCallback", "--sessions", "sessions.txt", out this.gatewayCallbackPort));
            this.hosts.Add(RunStandIn("DelegatedAuthentication", "--users", "users.txt", out this.delegatedAuthenticationPort));
            this.hosts.Add(this.DeliveryServices = this.ServeDeliveryServices(this.DeliveryServicesPort, true));
            this.hosts.Add(this.Site = ServeWebSite(this.DeliveryServicesPort, true, config => config
                .Replace(":18092/", ":" + this.delegatedAuthenticationPort + "/")
                .Replace("clients/Windows/ObrotroReceiver.exe", "bin/Obrotro.Web.Proxy.dll")
                .Replace("clients/HTML5Client/index.html", "index.html")));
        }

        public int StorePort { get; private set; }

        public int DeliveryServicesPort { get; private set; }

        /// <summary>017's site.</summary>
        public SiteHost DeliveryServices { get; private set; }

        /// <summary>The web site, over HTTPS.</summary>
        public SiteHost Site { get; private set; }

        /// <summary>Serves 017's site on the port, its discovery document naming this stand-in's documents.</summary>
        public SiteHost ServeDeliveryServices(int port, bool withServiceRecord)
        {
            return SiteHost.ServeSite("017_ObrotroDeliveryServicesWebApplic/site", port, false, config =>
            {
                config = config.Replace(":18093/", ":" + this.StorePort + "/").Replace(":18091/", ":" + this.gatewayCallbackPort + "/")
                    .Replace(":18092/", ":" + this.delegatedAuthenticationPort + "/");
                return withServiceRecord ? config : Regex.Replace(config, "<service>.*?</service>", string.Empty, RegexOptions.Singleline);
            });
        }

        /// <summary>Serves the web site, its discovery URL on 017's site at the port.</summary>
        public static SiteHost ServeWebSite(int deliveryServicesPort, bool https, Func<string, string> editWebConfig)
        {
            return SiteHost.ServeSite(WebSiteFolder, SiteHost.FreePort(), https, config => editWebConfig(config.Replace(":18080/", ":" + deliveryServicesPort + "/")));
        }

        /// <summary>Runs the stand-in stubs/NAME on a free port with its sample file.</summary>
        internal static SiteHost RunStandIn(string name, string option, string file, out int port)
        {
            port = SiteHost.FreePort();
            string stub = Path.Combine(SiteHost.RepositoryRoot, "stubs", name);
            return SiteHost.RunStandIn(Path.Combine(stub, "bin", name + ".exe"), "--port " + port + " " + option + " \"" + Path.Combine(stub, file) + "\"", port);
        }

        public void Dispose()
        {
            this.hosts.ForEach(h => h.Dispose());
            File.Delete(this.seed);
        }
    }

    /// <summary>
    /// A browser of the web site: keeps its cookies and sends the session's CSRF token once Home/Index has started the
    /// session.
    /// </summary>
    public sealed class Browser : IDisposable
    {
        private readonly CookieContainer cookies = new CookieContainer();
        private readonly HttpClient client;
        private readonly Uri site;

        /// <summary>A browser that sends the client certificate, if one is given, over HTTPS.</summary>
        public Browser(SiteHost site, X509Certificate2 clientCertificate = null)
        {
            this.site = new Uri(site.BaseUrl);
            // The web host serves HTTPS under a certificate it made itself at start.
            var handler = new HttpClientHandler
            {
                CookieContainer = this.cookies,
                AllowAutoRedirect = false,
                ServerCertificateCustomValidationCallback = (message, certificate, chain, errors) => true,
            };
            if (clientCertificate != null)
            {
                handler.ClientCertificates.Add(clientCertificate);
            }

            this.client = new HttpClient(handler);
        }

        public string CsrfToken { get; set; }

        /// <summary>Home/Index, which starts the session; the token is the session's id from the site's cookie.</summary>
        public HttpResponseMessage StartSession()
        {
            HttpResponseMessage response = this.Send(HttpMethod.Get, "Home/Index");
            this.CsrfToken = this.cookies.GetCookies(this.site)["ObrotroWebSessionId"].Value;
            return response;
        }

        public HttpResponseMessage Send(HttpMethod method, string path, params string[] form)
        {
            return this.Send(this.Request(method, path, form));
        }

        public HttpResponseMessage Send(HttpRequestMessage request)
        {
            return this.client.SendAsync(request).Result;
        }

        /// <summary>A request with the CSRF token, and for POST the form of name, value, name, value, ...</summary>
        public HttpRequestMessage Request(HttpMethod method, string path, params string[] form)
        {
            var request = new HttpRequestMessage(method, new Uri(this.site, path));
            if (this.CsrfToken != null)
            {
                request.Headers.Add("Csrf-Token", this.CsrfToken);
            }

            if (method == HttpMethod.Post)
            {
                var fields = new List<KeyValuePair<string, string>>();
                for (int i = 0; i + 1 < form.Length; i += 2)
                {
                    fields.Add(new KeyValuePair<string, string>(form[i], form[i + 1]));
                }

                request.Content = new FormUrlEncodedContent(fields);
            }

            return request;
        }

        public string Body(HttpMethod method, string path, params string[] form)
        {
            return this.Send(method, path, form).Content.ReadAsStringAsync().Result;
        }

        /// <summary>The answer's JSON (a data contract) as a T.</summary>
        public T Json<T>(HttpMethod method, string path, params string[] form)
        {
            return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(this.Send(method, path, form).Content.ReadAsStreamAsync().Result);
        }

        /// <summary>Starts the session and signs the user in with a password (PostCredentialsAuth/Login).</summary>
        public Browser SignIn(string user, string password)
        {
            this.StartSession();
            this.Send(HttpMethod.Post, "PostCredentialsAuth/Login", "username", user, "password", password);
            return this;
        }

        public void Dispose()
        {
            this.client.Dispose();
        }
    }
}
