using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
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
            using (var host = new SiteHost(SiteHost.SiteFolder))
            {
                using (var response = host.Get("/discovery", DiscoveryType))
                {
                    Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                    Assert.StartsWith(DiscoveryType, response.ContentType);
                    var document = XElement.Parse(SiteHost.ReadBody(response));
                    Assert.Equal("discovery", document.Name.LocalName);
                    Assert.Equal("http://127.0.0.1/Obrotro/Store/discovery", (string)document.Element("endpoint"));
                    Assert.Equal("http://127.0.0.1/Obrotro/Store/", (string)document.Element("services").Element("service").Element("address"));

                    // Session_OnStart copies the session id into the application's own cookie.
                    string cookies = response.Headers[HttpResponseHeader.SetCookie];
                    Assert.Matches("ObrotroDSSessionId=[^;,]+", cookies);
                }

                using (var response = host.Get("/discovery", "text/xml, */*"))
                {
                    Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                    Assert.StartsWith(ProvisioningType, response.ContentType);
                }

                Assert.Equal(0, host.Stop());
                Assert.Contains("Web Application process has started", host.Output);
                Assert.Contains("Web Application process is stopping", host.Output);
            }
        }

        [Fact]
        public void WithoutTheDiscoverySectionTheDocumentIsNotFound()
        {
            string site = SiteHost.CopySite(config => Regex.Replace(
                Regex.Replace(config, "<section name=\"discovery\"[^>]*/>", string.Empty),
                "<discovery .*?</discovery>", string.Empty, RegexOptions.Singleline));

            using (var host = new SiteHost(site))
            {
                using (var response = host.Get("/discovery", DiscoveryType))
                {
                    Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
                }

                host.Stop();
            }
        }

        [Fact]
        public void WithoutRoutesTheStartFailsAndIsLogged()
        {
            string site = SiteHost.CopySite(config => Regex.Replace(config, "<routing>.*?</routing>", string.Empty, RegexOptions.Singleline));

            using (var host = new SiteHost(site))
            {
                using (var response = host.Get("/discovery", DiscoveryType))
                {
                    Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
                }

                host.Stop();
                Assert.Contains("Error: 3 : Category 1: Web Application failed to parse routes", host.Output);
            }
        }
    }
}
