/*
 * Drives the site's sign-in endpoints through a Browser against the shared WebSiteFixture site,
 * checking the XML each one answers and how later calls in the same session see the result. Most
 * tests open a fresh session with StartSession, sign in through Login or through a method's own
 * request, and then ask Authentication/GetUserName who the session now belongs to. Gateway builds
 * the gateway login request with its via header and an optional Authorization value. B64 encodes
 * the UTF-8 values that this header and the basic token request carry. One test runs its own
 * store, delivery services site and web site, so that it can stop the store partway through a
 * session.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;
using Obrotro.DeliveryServices.Tests;
using WebHost;
using Xunit;

namespace Obrotro.Web.DeliveryServicesProxy.Tests
{
    /// <summary>
    /// The sign-in jobs (019) through the web site, against the stand-in's authentication services and 002's gateway
    /// sign-in in 017's site; one test per job.
    /// </summary>
    public class SignInTests : IClassFixture<WebSiteFixture>
    {
        /// <summary>
        /// xUnit shares this one instance across the whole class, so every test runs against the
        /// same site and its accumulated output. Tests keep their state apart by each using a new
        /// browser session.
        /// </summary>
        private readonly WebSiteFixture fixture;

        public SignInTests(WebSiteFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void GetAuthMethodsListsTheConfiguredMethodsThatTheServiceOffers()
        {
            using (var browser = this.StartSession())
            {
                // The answer is XML whose method elements each carry a name and a url attribute.
                // The comparison is order-sensitive, so the order of the listed methods is part of
                // what is checked.
                XElement methods = XElement.Parse(browser.Body(HttpMethod.Post, "Authentication/GetAuthMethods"));

                // ExplicitForms is configured but not offered; HttpBasic is offered and listed whatever is configured.
                Assert.Equal(
                    new[] { "SubsequentCredsUpdateAccess=PostCredentialsAuth/Login", "DomainPassthrough=DomainPassthroughAuth/Login", "Smartcard=SmartcardAuth/Login", "Gateway=GatewayAuth/Login", "ObrotroAuth=ObrotroAuth/Login" },
                    methods.Elements("method").Select(m => (string)m.Attribute("name") + "=" + (string)m.Attribute("url")));
            }
        }

        [Fact]
        public void GetAuthMethodsListsObrotroAuthWhenTheSignInServicesCannotBeReached()
        {
            // The site starts against a store of its own (discovery reads its documents), whose services then stop.
            int storePort;
            // A free port for a separate delivery services site, because the shared fixture's
            // store must keep running for the other tests.
            int deliveryServicesPort = SiteHost.FreePort();
            // RunStandIn returns the store's port. The config rewrite then points this delivery
            // services site at that port instead of the port 18093 that its config names.
            using (var store = WebSiteFixture.RunStandIn("StoreServices", "--seed", "store.xml", out storePort))
            using (SiteHost.ServeSite("017_ObrotroDeliveryServicesWebApplic/site", deliveryServicesPort, false, config => config.Replace(":18093/", ":" + storePort + "/")))
            using (var site = WebSiteFixture.ServeWebSite(deliveryServicesPort, true, config => config))
            using (var browser = new Browser(site))
            {
                // The session starts while the store is still up. Only the GetAuthMethods call
                // made after the stop meets services that cannot be reached.
                browser.StartSession();
                store.Stop();
                HttpResponseMessage response = browser.Send(HttpMethod.Post, "Authentication/GetAuthMethods");

                // The site still answers 200 OK rather than an error, and it lists ObrotroAuth
                // alone in place of the configured methods.
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal(new[] { "ObrotroAuth=ObrotroAuth/Login" }, XElement.Parse(response.Content.ReadAsStringAsync().Result)
                    .Elements("method").Select(m => (string)m.Attribute("name") + "=" + (string)m.Attribute("url")));
            }
        }

        [Fact]
        public void PostCredentialsLoginChecksTheUserWithTheHttpBasicService()
        {
            using (var browser = this.StartSession())
            {
                // A request without a password is refused outright with 400. A wrong password
                // instead gets a normal XML body with result Fail and message loginfailed, so the
                // status code tells the two cases apart.
                Assert.Equal(HttpStatusCode.BadRequest, browser.Send(HttpMethod.Post, "PostCredentialsAuth/Login", "username", "CORP\\alice").StatusCode);
                XElement failure = XElement.Parse(browser.Body(HttpMethod.Post, "PostCredentialsAuth/Login", "username", "CORP\\alice", "password", "wrong"));
                Assert.Equal("Fail loginfailed", (string)failure.Element("result") + " " + (string)failure.Element("message"));

                // A correct sign-in reports SubsequentCredsUpdateAccess as its authType, which is
                // the name GetAuthMethods lists for the PostCredentialsAuth/Login url.
                XElement success = Login(browser);
                Assert.Equal("success", (string)success.Element("result"));
                Assert.Equal("SubsequentCredsUpdateAccess", (string)success.Element("authType"));
            }
        }

        [Fact]
        public void GetUserNameAsksTokenValidationWithATokenForItsRealm()
        {
            using (var browser = this.StartSession())
            {
                Login(browser);

                // GetUserName returns the display name, not the CORP\\alice account that was used
                // to sign in.
                Assert.Equal("Alice Archer", browser.Body(HttpMethod.Post, "Authentication/GetUserName"));
            }
        }

        [Fact]
        public void LogoffEndsTheSession()
        {
            using (var browser = this.StartSession())
            {
                Login(browser);
                HttpResponseMessage logoff = browser.Send(HttpMethod.Post, "Authentication/Logoff");

                // Logoff answers with an empty text/plain body. Afterwards the same browser gets
                // 403 Forbidden from GetUserName, where a signed-in session got the user's name.
                Assert.Equal(HttpStatusCode.OK, logoff.StatusCode);
                Assert.Equal("text/plain", logoff.Content.Headers.ContentType.MediaType);
                Assert.Equal(string.Empty, logoff.Content.ReadAsStringAsync().Result);
                Assert.Equal(HttpStatusCode.Forbidden, browser.Send(HttpMethod.Post, "Authentication/GetUserName").StatusCode);
            }
        }

        [Fact]
        public void GatewayLoginSignsInThroughTheAuthenticationServicesGatewaySignIn()
        {
            using (var browser = this.StartSession())
            {
                // The methods are listed before the gateway login, so the login runs in a session
                // that has already asked for them.
                browser.Send(HttpMethod.Post, "Authentication/GetAuthMethods");
                // Without an Authorization header, the gateway login answers 401 with a GallaVik
                // challenge that says a password is required.
                HttpResponseMessage challenge = browser.Send(Gateway(browser, null));
                Assert.Equal(HttpStatusCode.Unauthorized, challenge.StatusCode);
                Assert.StartsWith("GallaVik password_required=\"yes\"", challenge.Headers.WwwAuthenticate.ToString());

                // The second attempt answers the challenge with a session id and a user name, each
                // base64-encoded inside quotes. For example, B64("s-bob") gives cy1ib2I=.
                HttpResponseMessage login = browser.Send(Gateway(browser, "GallaVik sessionid=\"" + B64("s-bob") + "\";username=\"" + B64("bob@corp.example") + "\""));
                Assert.Equal("Gateway", (string)XElement.Parse(login.Content.ReadAsStringAsync().Result).Element("authType"));
                Assert.Equal("true", login.Headers.GetValues("X-Obrotro-GatewayLoginWithoutPassword").Single());
                Assert.Equal("CORP\\bob", browser.Body(HttpMethod.Post, "Authentication/GetUserName"));
            }
        }

        [Fact]
        public void ObrotroAuthLoginFederatesTheBearerOfAStoreToken()
        {
            using (var browser = this.StartSession())
            using (var client = new HttpClient())
            {
                // Without a token, the ObrotroAuth login is refused with 401.
                Assert.Equal(HttpStatusCode.Unauthorized, browser.Send(HttpMethod.Post, "ObrotroAuth/Login").StatusCode);

                // The token is fetched directly from the store's basic authentication endpoint,
                // not through the site, using a plain HttpClient that carries no browser session.
                var basic = new HttpRequestMessage(HttpMethod.Post, "http://127.0.0.1:" + this.fixture.StorePort + "/Obrotro/Authentication/auth/v1/basic")
                {
                    Content = new StringContent("<requesttoken xmlns=\"http://obrotro.com/delivery-services/1-0/auth\"><for-service>web</for-service></requesttoken>")
                };
                basic.Headers.Authorization = new AuthenticationHeaderValue("Basic", B64("CORP\\alice:Alice-Pass1"));
                // The token response is read as raw bytes and base64-encoded whole, so that it
                // fits in the quoted token parameter of the Authorization header.
                string token = Convert.ToBase64String(client.SendAsync(basic).Result.Content.ReadAsByteArrayAsync().Result);
                HttpRequestMessage login = browser.Request(HttpMethod.Post, "ObrotroAuth/Login");
                login.Headers.Add("Authorization", "ObrotroAuth token=\"" + token + "\"");

                Assert.Equal("ObrotroAuth", (string)XElement.Parse(browser.Send(login).Content.ReadAsStringAsync().Result).Element("authType"));
                Assert.Equal("Alice Archer", browser.Body(HttpMethod.Post, "Authentication/GetUserName"));
            }
        }

        [Fact]
        public void DomainPassthroughLoginFailsWithoutAWindowsIdentity()
        {
            using (var browser = this.StartSession())
            {
                // The failure shows up as result Fail in the body, not as an error status. The
                // reason appears only in the site's output, which the test polls with WaitFor.
                Assert.Equal("Fail", (string)XElement.Parse(browser.Body(HttpMethod.Post, "DomainPassthroughAuth/Login")).Element("result"));
                WebSiteTests.WaitFor(() => this.fixture.Site.Output.Contains("No user identity found"), this.fixture.Site);
            }
        }

        [Fact]
        public void SmartcardLoginFailsWithoutAClientCertificate()
        {
            using (var browser = this.StartSession())
            {
                // The same pattern as passthrough: the body says Fail, and the missing certificate
                // is reported only in the site's output.
                Assert.Equal("Fail", (string)XElement.Parse(browser.Body(HttpMethod.Post, "SmartcardAuth/Login")).Element("result"));
                WebSiteTests.WaitFor(() => this.fixture.Site.Output.Contains("No certificate present"), this.fixture.Site);
            }
        }

        [Fact]
        public void SmartcardLoginSignsInTheUserTheClientCertificateNames()
        {
            using (var browser = this.StartSession(SelfSignedCertificate.Make("alice@corp.example", DateTime.UtcNow.AddDays(1))))
            {
                XElement success = XElement.Parse(browser.Body(HttpMethod.Post, "SmartcardAuth/Login"));
                Assert.Equal("success Smartcard", (string)success.Element("result") + " " + (string)success.Element("authType"));
                Assert.Equal("CORP\\alice", browser.Body(HttpMethod.Post, "Authentication/GetUserName"));
            }

            // The delegated Kerberos service refuses a certificate that names none of its users.
            using (var browser = this.StartSession(SelfSignedCertificate.Make("nobody@corp.example", DateTime.UtcNow.AddDays(1))))
            {
                Assert.Equal("Fail", (string)XElement.Parse(browser.Body(HttpMethod.Post, "SmartcardAuth/Login")).Element("result"));
            }
        }

        [Fact]
        public void IdpLogoffRedirectsToTheIdentityProvidersLogoff()
        {
            using (var browser = this.StartSession())
            {
                Login(browser);
                // The logoff is a GET. It answers 302 Found with the identity provider's logoff
                // address as its Location.
                HttpResponseMessage logoff = browser.Send(HttpMethod.Get, "IdpLogoff/Logoff");

                Assert.Equal(HttpStatusCode.Found, logoff.StatusCode);
                Assert.Equal("https://idp.example.test/logoff", logoff.Headers.Location.ToString());
            }
        }

        /// <summary>
        /// Signs alice in with her correct password through PostCredentialsAuth and returns the
        /// parsed reply. Tests that only need a signed-in session ignore the reply.
        /// </summary>
        private static XElement Login(Browser browser)
        {
            return XElement.Parse(browser.Body(HttpMethod.Post, "PostCredentialsAuth/Login", "username", "CORP\\alice", "password", "Alice-Pass1"));
        }

        private static HttpRequestMessage Gateway(Browser browser, string authorization)
        {
            HttpRequestMessage request = browser.Request(HttpMethod.Post, "GatewayAuth/Login");
            request.Headers.Add("X-Obrotro-Via", "gateway.example");
            if (authorization != null)
            {
                // TryAddWithoutValidation adds the GallaVik value exactly as written, without
                // HttpClient parsing it as an authentication header.
                request.Headers.TryAddWithoutValidation("Authorization", authorization);
            }

            return request;
        }

        private static string B64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Each test gets its own Browser, optionally presenting a client certificate, with a
        /// session already started on the shared site. The caller disposes it.
        /// </summary>
        private Browser StartSession(X509Certificate2 clientCertificate = null)
        {
            var browser = new Browser(this.fixture.Site, clientCertificate);
            browser.StartSession();
            return browser;
        }
    }
}
