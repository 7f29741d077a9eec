using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Obrotro.DeliveryServices.Tests;
using Obrotro.Web.JsonDataContract;
using Xunit;

namespace Obrotro.Web.DeliveryServicesProxy.Tests
{
    /// <summary>
    /// As an xUnit class fixture, one WebSiteFixture instance and its hosts serve every test here,
    /// so a test must leave the shared sites in a state the others can still use.
    /// </summary>
    public class WebSiteTests : IClassFixture<WebSiteFixture>
    {
        /// <summary>
        /// Home/Configuration answers with XML in this namespace, so every element lookup below
        /// builds its XName from it.
        /// </summary>
        private static readonly XNamespace ClientConfig = "http://obrotro.com/delivery-services/webAPI/2-6/clientConfig";

        private readonly WebSiteFixture fixture;

        public WebSiteTests(WebSiteFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void IndexStartsTheSessionWhoseIdIsTheCsrfToken()
        {
            using (var browser = new Browser(this.fixture.Site))
            {
                HttpResponseMessage index = browser.StartSession();

                Assert.Equal(HttpStatusCode.OK, index.StatusCode);
                // The cookie must begin with the session id exactly as read into CsrfToken and
                // then ";", which ties the token to the session id; "secure" is expected because
                // this site is served over HTTPS.
                Assert.Contains(index.Headers.GetValues("Set-Cookie"), c => c.StartsWith("ObrotroWebSessionId=" + browser.CsrfToken + ";") && c.Contains("secure"));
                Assert.Equal(HttpStatusCode.OK, browser.Send(HttpMethod.Head, "Home/KeepAlive").StatusCode);
            }
        }

        [Fact]
        public void ConfigurationReturnsTheClientSettingsWithSessionClientsAndFeatureToggles()
        {
            using (var browser = new Browser(this.fixture.Site))
            {
                browser.StartSession();
                HttpRequestMessage request = browser.Request(HttpMethod.Post, "Home/Configuration");
                // The header carries a space after the comma, and the site echoes it back in
                // userLanguages without the space.
                request.Headers.Add("Accept-Language", "en-GB, fr");
                HttpResponseMessage response = browser.Send(request);
                XElement settings = XElement.Parse(response.Content.ReadAsStringAsync().Result);

                Assert.Equal("application/xml", response.Content.Headers.ContentType.MediaType);
                // 31536000 seconds is 365 days.
                Assert.Equal("max-age=31536000", response.Headers.GetValues("Strict-Transport-Security").Single());
                Assert.Equal(ClientConfig + "clientSettings", settings.Name);
                XElement session = settings.Elements().First();
                Assert.Equal(ClientConfig + "session", session.Name);
                Assert.Equal("20", (string)session.Attribute("timeout"));
                Assert.Equal("en-GB,fr", (string)session.Attribute("userLanguages"));
                XElement plugins = settings.Element(ClientConfig + "pluginAssistant");
                Assert.Equal("true", (string)plugins.Attribute("enabled"));
                // This path and the html5 launchURL below are the values the fixture wrote into
                // the Web.config in place of the client paths.
                Assert.Equal("bin/Obrotro.Web.Proxy.dll", (string)plugins.Element(ClientConfig + "win32").Attribute("path"));
                Assert.Matches("^[0-9]+(\\.[0-9]+)+$", (string)plugins.Element(ClientConfig + "win32").Attribute("version"));
                Assert.Equal(string.Empty, (string)plugins.Element(ClientConfig + "macOS").Attribute("path"));
                Assert.Equal("index.html", (string)plugins.Element(ClientConfig + "html5").Attribute("launchURL"));
                Assert.Null(settings.Element(ClientConfig + "plugins"));
                Assert.Equal("true", (string)settings.Element(ClientConfig + "receiverConfiguration").Attribute("enabled"));
                // This attribute is compared as "True" with a capital T, while the other enabled
                // attributes here are "true".
                Assert.Equal("True", (string)settings.Element(ClientConfig + "featureToggles").Elements()
                    .Single(f => (string)f.Attribute("name") == "Obrotro.StoreFront.AuthenticationToken.Jwt").Attribute("enabled"));
            }
        }

        [Fact]
        public void KeepAliveAnswersHeadOnly()
        {
            using (var browser = new Browser(this.fixture.Site))
            {
                browser.StartSession();

                HttpResponseMessage head = browser.Send(HttpMethod.Head, "Home/KeepAlive");
                Assert.Equal(HttpStatusCode.OK, head.StatusCode);
                // The same path gives 404 to a GET, so only HEAD is answered.
                Assert.Equal(HttpStatusCode.NotFound, browser.Send(HttpMethod.Get, "Home/KeepAlive").StatusCode);
            }
        }

        [Fact]
        public void RunDiscoveryFailsWhileTheStoreIsUnreachableThenFillsTheServiceUrls()
        {
            // A port is claimed for the delivery services site, but nothing is started on it yet,
            // so the new web site's discovery reaches no server.
            int deliveryServicesPort = SiteHost.FreePort();
            using (var site = WebSiteFixture.ServeWebSite(deliveryServicesPort, true, config => config))
            using (var browser = new Browser(site))
            {
                browser.StartSession();

                // While discovery fails, RunDiscovery returns 500, and a detection ticket cannot
                // be issued, which gives 503.
                Assert.Equal(HttpStatusCode.InternalServerError, browser.Send(HttpMethod.Get, "Home/RunDiscovery").StatusCode);
                Assert.Equal(HttpStatusCode.ServiceUnavailable, browser.Send(HttpMethod.Post, "ClientAssistant/GetDetectionTicket").StatusCode);
                // Passes only if, within the polling window, the output holds exactly three lines
                // of this failure.
                WaitFor(() => Regex.Matches(site.Output, "Error: 17 : Category 3002: Discovery of the store's services failed").Count == 3, site);
                // Even while discovery fails, the site reports receiver configuration as enabled.
                Assert.Equal("true", ReceiverConfigurationEnabled(browser));

                // The discovery document of this store has no service record.
                using (this.fixture.ServeDeliveryServices(deliveryServicesPort, false))
                {
                    // The delivery services site now listens on the port the web site was pointed
                    // at, and its service record was removed by the regex in
                    // ServeDeliveryServices. Discovery therefore succeeds and turns receiver
                    // configuration off; leaving the using block stops that host before the web
                    // site is disposed.
                    Assert.Equal(HttpStatusCode.OK, browser.Send(HttpMethod.Get, "Home/RunDiscovery").StatusCode);
                    Assert.Equal("false", ReceiverConfigurationEnabled(browser));
                }
            }
        }

        [Fact]
        public void CloudStyleIsEmptyOnPremises()
        {
            using (var browser = new Browser(this.fixture.Site))
            {
                // No session is started here, so the request carries no Csrf-Token header.
                HttpResponseMessage response = browser.Send(HttpMethod.Get, "Home/CloudStyle");

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal(string.Empty, response.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void ClientDetectionTicketAndStatusGoThroughTheDataStore()
        {
            using (var browser = new Browser(this.fixture.Site))
            {
                browser.StartSession();
                // A POST with no form pairs still gets an empty form body from Request.
                var ticket = Json<JsonClientDetectionTicketDto>(browser.Body(HttpMethod.Post, "ClientAssistant/GetDetectionTicket"));

                Assert.Equal("Success", ticket.status);
                Assert.Equal("1", ticket.serverProtocolVersion);
                // The postback URL points at the delivery services site, where a client reports
                // its detection status.
                Assert.Equal(this.fixture.DeliveryServices.BaseUrl + "ClientAssistant/ReportDetectionStatus", ticket.postbackUrl);
                // Until the data store holds an entry for the ticket, its status stays Waiting.
                Assert.Equal("Waiting", this.DetectionStatus(browser, ticket.clientDetectionTicket).status);

                // Stores the result under the ticket key, as a client would. Each name=value pair
                // of the string comes back as a field of the status DTO.
                this.UpdateDataStore(ticket.clientDetectionTicket, "HdxVersion=14.1&HdxIsPassThrough=false&HdxIsPassThroughVariable=true");
                JsonClientDetectionStatusDto status = this.DetectionStatus(browser, ticket.clientDetectionTicket);
                Assert.Equal("Success", status.status);
                Assert.Equal("14.1", status.hdxVersion);
                Assert.Equal("false", status.hdxIsPassThrough);
                Assert.Equal("true", status.hdxIsPassThroughVariable);

                // An unknown ticket gives a Failure status, but a request with no ticket field at
                // all is refused with 400.
                Assert.Equal("Failure", this.DetectionStatus(browser, "unknown").status);
                Assert.Equal(HttpStatusCode.BadRequest, browser.Send(HttpMethod.Post, "ClientAssistant/GetDetectionStatus").StatusCode);
            }
        }

        [Fact]
        public void StartPageCarriesItsHashAsETagAndNamesTheManifestOnRequest()
        {
            using (var browser = new Browser(this.fixture.Site))
            {
                // An empty path resolves to the site root, which serves the start page.
                HttpResponseMessage page = browser.Send(HttpMethod.Get, string.Empty);
                string etag = page.Headers.ETag.Tag;

                Assert.Equal("text/html", page.Content.Headers.ContentType.MediaType);
                Assert.Contains("<html>", page.Content.ReadAsStringAsync().Result);
                // Sending the ETag back for the same page gives 304.
                Assert.Equal(HttpStatusCode.NotModified, this.GetIfNoneMatch(browser, "index.html", etag).StatusCode);
                // Adding Manifest=true changes the page, which now names receiver.appcache, so the
                // same ETag no longer matches and the full page comes back.
                HttpResponseMessage withManifest = this.GetIfNoneMatch(browser, "index.html?Manifest=true", etag);
                Assert.Equal(HttpStatusCode.OK, withManifest.StatusCode);
                Assert.Contains("<html manifest=\"receiver.appcache\">", withManifest.Content.ReadAsStringAsync().Result);

                // Internet Explorer on Windows is asked for ActiveX while the HTML5 client is only a fallback.
                HttpRequestMessage ie = browser.Request(HttpMethod.Get, "index.html");
                ie.Headers.TryAddWithoutValidation("User-Agent", "Mozilla/5.0 (Windows NT 10.0; Trident/7.0; rv:11.0)");
                // The header value must match exactly, including the spacing and the trailing
                // semicolon.
                Assert.Equal("IE=10; IE=9; IE=8;requiresActiveX=true;", browser.Send(ie).Headers.GetValues("X-UA-Compatible").Single());
            }
        }

        [Fact]
        public void ManifestCarriesItsHashAsETag()
        {
            using (var browser = new Browser(this.fixture.Site))
            {
                HttpResponseMessage manifest = browser.Send(HttpMethod.Get, "receiver.appcache");

                Assert.Equal("text/cache-manifest", manifest.Content.Headers.ContentType.MediaType);
                Assert.StartsWith("CACHE MANIFEST", manifest.Content.ReadAsStringAsync().Result);
                // Tag keeps the ETag's surrounding quotes, so the If-None-Match value is the
                // header's own form.
                Assert.Equal(HttpStatusCode.NotModified, this.GetIfNoneMatch(browser, "receiver.appcache", manifest.Headers.ETag.Tag).StatusCode);
            }
        }

        [Fact]
        public void PlainHttpAndRequestsWithoutTheSessionsCsrfTokenAreRefusedButIndex()
        {
            using (var browser = new Browser(this.fixture.Site))
            using (var other = new Browser(this.fixture.Site))
            {
                browser.StartSession();
                other.StartSession();
                string token = browser.CsrfToken;

                // With no token, and then with another session's valid token, the site answers
                // 403; only this browser's own session id is accepted.
                browser.CsrfToken = null;
                Assert.Equal(HttpStatusCode.Forbidden, browser.Send(HttpMethod.Post, "Home/Configuration").StatusCode);
                browser.CsrfToken = other.CsrfToken;
                Assert.Equal(HttpStatusCode.Forbidden, browser.Send(HttpMethod.Post, "Home/Configuration").StatusCode);
                browser.CsrfToken = token;
                Assert.Equal(HttpStatusCode.OK, browser.Send(HttpMethod.Post, "Home/Configuration").StatusCode);
            }

            // A second web site, served over plain HTTP, still answers Home/Index, yet refuses
            // Configuration even though the token from its session cookie is sent.
            using (var site = WebSiteFixture.ServeWebSite(this.fixture.DeliveryServicesPort, false, config => config))
            using (var browser = new Browser(site))
            {
                Assert.Equal(HttpStatusCode.OK, browser.StartSession().StatusCode);
                Assert.Equal(HttpStatusCode.Forbidden, browser.Send(HttpMethod.Post, "Home/Configuration").StatusCode);
            }
        }

        /// <summary>
        /// Needs a started session, because the POST carries the browser's current token.
        /// </summary>
        private static string ReceiverConfigurationEnabled(Browser browser)
        {
            XElement settings = XElement.Parse(browser.Body(HttpMethod.Post, "Home/Configuration"));
            return (string)settings.Element(ClientConfig + "receiverConfiguration").Attribute("enabled");
        }

        /// <summary>
        /// Reads a JSON string as UTF-8 bytes into the data contract type T.
        /// </summary>
        private static T Json<T>(string json)
        {
            return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));
        }

        /// <summary>Waits for what the site writes (its output is read as it comes).</summary>
        internal static void WaitFor(Func<bool> condition, SiteHost site)
        {
            // Checks up to 50 times, 100 ms apart, so for about five seconds. The final assert
            // puts the host's output in the failure message.
            for (int i = 0; i < 50 && !condition(); i++)
            {
                Thread.Sleep(100);
            }

            Assert.True(condition(), site.Output);
        }

        private JsonClientDetectionStatusDto DetectionStatus(Browser browser, string ticket)
        {
            // The ticket goes in a form field named "ticket".
            return Json<JsonClientDetectionStatusDto>(browser.Body(HttpMethod.Post, "ClientAssistant/GetDetectionStatus", "ticket", ticket));
        }

        private HttpResponseMessage GetIfNoneMatch(Browser browser, string path, string etag)
        {
            HttpRequestMessage request = browser.Request(HttpMethod.Get, path);
            // The raw tag string is added without header validation.
            request.Headers.TryAddWithoutValidation("If-None-Match", etag);
            return browser.Send(request);
        }

        /// <summary>
        /// Uses a plain HttpClient with no cookies or CSRF token, posting directly to the delivery
        /// services site rather than through the web site; the update must return a success status.
        /// </summary>
        private void UpdateDataStore(string key, string data)
        {
            using (var client = new HttpClient())
            {
                // For example, key "abc" yields
                // <DataStoreParametersDto><Key>abc</Key><Data>HdxVersion=14.1&amp;...</Data></DataStoreParametersDto>,
                // with the ampersands escaped by XElement.
                var body = new XElement("DataStoreParametersDto", new XElement("Key", key), new XElement("Data", data)).ToString();
                var request = new HttpRequestMessage(HttpMethod.Post, this.fixture.DeliveryServices.BaseUrl + "DataStore/Update") { Content = new StringContent(body) };
                request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/vnd.obrotro.datastoreparams+xml");
                request.Headers.Accept.ParseAdd("application/vnd.obrotro.datastoreresult+xml");
                Assert.True(client.SendAsync(request).Result.IsSuccessStatusCode);
            }
        }
    }
}
