/*
 * Starts the web application through SiteHost and talks to it over HTTP, checking the discovery
 * document, content negotiation by Accept header, the session cookie and the start and stop log
 * lines. SiteHost.ServeSite takes a function that rewrites the configuration text before the site
 * starts, and the tests use regular expressions to cut sections out of it. Errors are read as
 * status codes because Get returns the response carried by a WebException. Each test stops the
 * host inside its using block, so the output written while stopping is there to be read.
 */
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Obrotro.DeliveryServices.Tests;
using Xunit;

namespace Obrotro.DeliveryServices.WebApplication.Tests
{
    public class WebApplicationHostTests
    {
        private const string DiscoveryType = "application/vnd.obrotro.discovery+xml";
        private const string ProvisioningType = "application/vnd.obrotro.receiver.configure";

        [Fact]
        public void ApplicationStartsServesTheDiscoveryDocumentAndStops()
        {
            using (var host = new SiteHost())
            {
                // Asking for the discovery media type gets a discovery XML document served with
                // that content type.
                using (var response = Get(host, "discovery", DiscoveryType))
                {
                    Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                    Assert.StartsWith(DiscoveryType, response.ContentType);
                    var document = XElement.Parse(ReadBody(response));
                    Assert.Equal("discovery", document.Name.LocalName);
                    Assert.Equal("http://127.0.0.1:18093/Obrotro/Store/discovery", (string)document.Element("endpoint"));
                    // The service address differs from the endpoint: it has no port and ends at
                    // the "Store/" path.
                    Assert.Equal("http://127.0.0.1/Obrotro/Store/", (string)document.Element("services").Element("service").Element("address"));

                    // Session_OnStart copies the session id into the application's own cookie.
                    string cookies = response.Headers[HttpResponseHeader.SetCookie];
                    // The cookie header must carry ObrotroDSSessionId with a non-empty value up to
                    // the next ";" or ",".
                    Assert.Matches("ObrotroDSSessionId=[^;,]+", cookies);
                }

                using (var response = Get(host, "discovery", "text/xml, */*"))
                {
                    Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                    Assert.StartsWith(ProvisioningType, response.ContentType);
                }

                // Stop returns 0 for a clean stop, and only after it does the output hold the
                // stopping message.
                Assert.Equal(0, host.Stop());
                Assert.Contains("Web Application process has started", host.Output);
                Assert.Contains("Web Application process is stopping", host.Output);
            }
        }

        [Fact]
        public void WithoutTheDiscoverySectionTheDocumentIsNotFound()
        {
            // The inner Replace drops the section declaration and the outer one drops the section
            // element itself; Singleline lets ".*?" run across line breaks.
            using (var host = SiteHost.ServeSite(config => Regex.Replace(
                Regex.Replace(config, "<section name=\"discovery\"[^>]*/>", string.Empty),
                "<discovery .*?</discovery>", string.Empty, RegexOptions.Singleline)))
            {
                using (var response = Get(host, "discovery", DiscoveryType))
                {
                    // Without the section the site still starts, but the discovery URL answers 404
                    // rather than 500.
                    Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
                }

                host.Stop();
            }
        }

        [Fact]
        public void WithoutRoutesTheStartFailsAndIsLogged()
        {
            // Removing the routing element makes the start fail, so even the discovery request
            // answers 500.
            using (var host = SiteHost.ServeSite(config => Regex.Replace(config, "<routing>.*?</routing>", string.Empty, RegexOptions.Singleline)))
            {
                using (var response = Get(host, "discovery", DiscoveryType))
                {
                    Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
                }

                host.Stop();
                // The failure reaches the host output with this exact prefix, so changing the
                // logged text or its trace level breaks the test.
                Assert.Contains("Error: 3 : Category 1: Web Application failed to parse routes", host.Output);
            }
        }

        private static HttpWebResponse Get(SiteHost host, string path, string accept)
        {
            var request = (HttpWebRequest)WebRequest.Create(host.BaseUrl + path);
            // No proxy, so the request goes straight to the local host.
            request.Proxy = null;
            // Thirty seconds, in milliseconds.
            request.Timeout = 30000;
            if (accept != null)
            {
                request.Accept = accept;
            }

            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                return (HttpWebResponse)ex.Response;
            }
        }

        private static string ReadBody(HttpWebResponse response)
        {
            // Disposing the reader also closes the response stream.
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
