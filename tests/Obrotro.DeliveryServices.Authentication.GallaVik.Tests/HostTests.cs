/*
 * Drives the gateway sign-in controller over real HTTP against the site the class fixture hosts on
 * a local port. Every call posts the same request-token XML to an AGBasic action, names a gateway
 * in X-Obrotro-Via and sends a hand-built GallaVik Authorization header. Each test then reads the
 * status, the X-Obrotro-SsoFailure header and, on success, the token response XML. Which gateway
 * names, session ids and users succeed is decided by the fixture's site, so these expectations
 * hold only with that setup. FallbackMode reuses Post against a second fixture by wrapping that
 * fixture in a HostTests instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Tests
{
    /// <summary>
    /// The gateway sign-in controller's actions through the web host, as a gateway calls them.
    /// </summary>
    public class HostTests : IClassFixture<SiteFixture>
    {
        /// <summary>
        /// Token response elements live in this namespace, so every lookup joins it with a local
        /// name; an unqualified Element call would return null.
        /// </summary>
        private static readonly XNamespace Auth = "http://obrotro.com/delivery-services/1-0/auth";
        /// <summary>
        /// Sent as the body of every Post: a token request for one service, with the lifetime
        /// written as an ISO 8601 duration, where PT1H is one hour.
        /// </summary>
        private const string RequestTokenBody = "<requesttoken xmlns=\"http://obrotro.com/delivery-services/1-0/auth\"><for-service>http://127.0.0.1/Obrotro/Store</for-service><reqlifetime>PT1H</reqlifetime></requesttoken>";

        /// <summary>
        /// Supplies the port that every request URL is built on.
        /// </summary>
        private readonly SiteFixture site;

        public HostTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void AuthenticateWithGoodCredentialsReturnsTheSignedTokenResponse()
        {
            // Session id, user name, password and domain are all present, so the password path
            // runs through a gateway the site knows.
            var response = this.Post("Authenticate", "gateway.example", Header("s-alice", "alice", "Alice-Pass1", "CORP"));

            Assert.Equal(200, response.Status);
            Assert.Equal("application/vnd.obrotro.requesttokenresponse+xml", response.ContentType);
            var token = XDocument.Parse(response.Body).Root;
            Assert.Equal(@"CORP\alice", (string)token.Element(Auth + "subject"));
            Assert.Equal("Obrotro AG Basic", (string)token.Element(Auth + "authentication-type"));
            // Only the signature's presence is checked here; RuleTests recomputes its value.
            Assert.False(string.IsNullOrEmpty((string)token.Element(Auth + "signature")));
            var claimTypes = token.Element(Auth + "claims").Elements().Select(c => (string)c.Attribute("type")).ToList();
            Assert.Contains("uri:obrotro.deliveryservices.claim.hasPassword", claimTypes);
            Assert.Contains("uri:obrotro.deliveryservices.claim.accessGateway", claimTypes);
            Assert.Contains("uri:obrotro.deliveryservices.claim.hasAccessInfo", claimTypes);
            // The single credential-update entry is named after the domain passed in the header.
            Assert.Equal("CORP", (string)token.Descendants(Auth + "credential-update").Single().Attribute("name"));
        }

        [Fact]
        public void AuthenticateWithABadPasswordIsForbiddenForBadCredentials()
        {
            var response = this.Post("Authenticate", "gateway.example", Header("s-alice", "alice", "wrong", "CORP"));

            Assert.Equal(403, response.Status);
            Assert.Equal("BadCredentials", response.SsoFailure);
        }

        [Fact]
        public void AuthenticateWithoutASessionIdIsForbiddenForTheMissingKey()
        {
            // Header leaves out a null pair entirely, so the sessionid key is absent rather than
            // empty.
            var response = this.Post("Authenticate", "gateway.example", Header(null, "alice", "Alice-Pass1", "CORP"));

            Assert.Equal(403, response.Status);
            Assert.Equal("MissingRequiredAuthorizationHeaderKey", response.SsoFailure);
        }

        [Fact]
        public void AuthenticateThroughAnUnknownGatewayIsForbidden()
        {
            var response = this.Post("Authenticate", "other.example", Header("s-alice", "alice", "Alice-Pass1", "CORP"));

            Assert.Equal(403, response.Status);
            Assert.Equal("GatewayMisconfigured", response.SsoFailure);
        }

        [Fact]
        public void AuthenticateWithoutAnAuthorizationHeaderChallengesTheGateway()
        {
            // Post sets no Authorization header when given null, and the server answers with a 401
            // challenge that also names the logout URL.
            var response = this.Post("Authenticate", "gateway.example", null);

            Assert.Equal(401, response.Status);
            Assert.Equal("GallaVik password_required=\"yes\";logout_url=\"AGBasic/Logout\"", response.Headers["WWW-Authenticate"]);
        }

        [Fact]
        public void AuthenticateForASessionTheGatewayDoesNotKnowFailsTheCallback()
        {
            // The failure code shows the gateway's callback refused this session id, even though
            // the credentials are the same ones that succeed above.
            var response = this.Post("Authenticate", "gateway.example", Header("s-nobody", "alice", "Alice-Pass1", "CORP"));

            Assert.Equal(403, response.Status);
            Assert.Equal("WebServiceCallbackFailed", response.SsoFailure);
        }

        [Fact]
        public void AuthenticateWithoutAPasswordSignsInThroughKerberosWhenPasswordlessSsoIsAllowed()
        {
            var response = this.Post("Authenticate", "gateway.example", Header("s-bob", "bob@corp.example", null, null));

            Assert.Equal(200, response.Status);
            var token = XDocument.Parse(response.Body).Root;
            Assert.Equal(@"CORP\bob", (string)token.Element(Auth + "subject"));
            Assert.DoesNotContain(token.Descendants(Auth + "claim"), c => (string)c.Attribute("type") == "uri:obrotro.deliveryservices.claim.hasPassword");
        }

        [Fact]
        public void AuthenticateNoPasswordSignsTheUserInThroughKerberos()
        {
            var response = this.Post("AuthenticateNoPassword", "gateway.example", Header("s-bob", "bob@corp.example", null, null));

            Assert.Equal(200, response.Status);
            Assert.Equal(@"CORP\bob", (string)XDocument.Parse(response.Body).Root.Element(Auth + "subject"));
        }

        [Fact]
        public void AuthenticateNoPasswordForAUserKerberosDoesNotKnowIsForbiddenForBadCredentials()
        {
            var response = this.Post("AuthenticateNoPassword", "gateway.example", Header("s-carol", "carol@corp.example", null, null));

            Assert.Equal(403, response.Status);
            Assert.Equal("BadCredentials", response.SsoFailure);
        }

        [Fact]
        public void AuthenticateFailsOverToTheGatewaysNextCallbackService()
        {
            // The test expects 200 even though, by its name, the first callback service of this
            // gateway does not answer.
            var response = this.Post("Authenticate", "failover.example", Header("s-alice", "alice", "Alice-Pass1", "CORP"));

            Assert.Equal(200, response.Status);
        }

        [Fact]
        public void AuthenticateWhenNoCallbackServiceAnswersIsForbiddenForTheCommunicationFailure()
        {
            var response = this.Post("Authenticate", "down.example", Header("s-alice", "alice", "Alice-Pass1", "CORP"));

            Assert.Equal(403, response.Status);
            Assert.Equal("WebServiceCommsFailed", response.SsoFailure);
        }

        [Fact]
        public void WithoutCallbackServicesAPasswordIsRequired()
        {
            // With a gateway that has no callback services, the password request succeeds. A
            // passwordless Authenticate reports the missing header key instead of trying Kerberos.
            // AuthenticateNoPassword is refused as a misconfiguration.
            Assert.Equal(200, this.Post("Authenticate", "nocallback.example", Header("s-any", "alice", "Alice-Pass1", "CORP")).Status);
            Assert.Equal("MissingRequiredAuthorizationHeaderKey", this.Post("Authenticate", "nocallback.example", Header("s-any", "bob@corp.example", null, null)).SsoFailure);
            Assert.Equal("GatewayMisconfigured", this.Post("AuthenticateNoPassword", "nocallback.example", Header("s-any", "bob@corp.example", null, null)).SsoFailure);
        }

        [Fact]
        public void LogoutAnswersOk()
        {
            // A plain GET with no body or headers; GetResponse would throw on a non-success status
            // and fail the test.
            var request = WebRequest.CreateHttp("http://127.0.0.1:" + this.site.Port + "/AGBasic/Logout");
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            }
        }

        /// <summary>In WebServiceOnlyFallbackAccepted mode a gateway callback vouches for the user in place of the password.</summary>
        public class FallbackMode : IClassFixture<FallbackSiteFixture>
        {
            /// <summary>
            /// Lets these tests call the outer class's private Post while talking to the fallback
            /// site.
            /// </summary>
            private readonly HostTests host;

            public FallbackMode(FallbackSiteFixture site)
            {
                this.host = new HostTests(site);
            }

            [Fact]
            public void OnlyAGatewayCallbackReplacesThePasswordCheck()
            {
                // A wrong password passes when the gateway's callback vouches for the session.
                // Through a gateway without callbacks, the password is still checked and refused.
                Assert.Equal(200, this.host.Post("Authenticate", "gateway.example", Header("s-alice", "alice", "wrong", "CORP")).Status);
                Assert.Equal("BadCredentials", this.host.Post("Authenticate", "nocallback.example", Header("s-any", "alice", "wrong", "CORP")).SsoFailure);
            }
        }

        /// <summary>
        /// Builds the gateway header value as the scheme followed by key="base64 of UTF-8 value"
        /// pairs, joined by ';' with no spaces. For example, Header(null, "u", "p", null) yields
        /// GallaVik username="dQ==";password="cA==".
        /// </summary>
        private static string Header(string sessionId, string user, string password, string domain)
        {
            Func<string, string, string> pair = (key, value) => value == null ? null : key + "=\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(value)) + "\"";
            return "GallaVik " + string.Join(";", new[] { pair("sessionid", sessionId), pair("username", user), pair("password", password), pair("domain", domain) }.Where(p => p != null));
        }

        /// <summary>
        /// Posts the shared token request to one AGBasic action and returns what came back,
        /// whatever the status.
        /// </summary>
        private Answer Post(string action, string gateway, string authorization)
        {
            var request = WebRequest.CreateHttp("http://127.0.0.1:" + this.site.Port + "/AGBasic/" + action);
            request.Method = "POST";
            request.ContentType = "application/vnd.obrotro.requesttoken+xml";
            request.Accept = "application/vnd.obrotro.requesttokenresponse+xml";
            // The site matches a gateway by this header, so a different name here selects a
            // different gateway configuration.
            request.Headers["X-Obrotro-Via"] = gateway;
            if (authorization != null)
            {
                request.Headers["Authorization"] = authorization;
            }

            byte[] body = Encoding.UTF8.GetBytes(RequestTokenBody);
            using (var stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            HttpWebResponse response;
            try
            {
                // HttpWebRequest throws WebException for 4xx and 5xx statuses. The catch takes the
                // response attached to the exception so that failure statuses can be asserted.
                // Exceptions without a response, such as a refused connection, still propagate.
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                response = (HttpWebResponse)ex.Response;
            }

            // The body is read for failures too, and both the reader and the response are disposed
            // after reading.
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return new Answer
                {
                    Status = (int)response.StatusCode,
                    ContentType = response.ContentType,
                    Headers = response.Headers,
                    SsoFailure = response.Headers["X-Obrotro-SsoFailure"],
                    Body = reader.ReadToEnd()
                };
            }
        }

        /// <summary>
        /// Plain holder for the parts of a response that the tests assert on.
        /// </summary>
        private sealed class Answer
        {
            public int Status;
            public string ContentType;
            public WebHeaderCollection Headers;
            public string SsoFailure;
            public string Body;
        }
    }
}
