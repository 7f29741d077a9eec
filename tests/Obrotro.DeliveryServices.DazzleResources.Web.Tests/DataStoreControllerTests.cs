/*
 * Posts XML parameter documents to the DataStore actions of a site hosted by SiteHost and checks
 * the result XML. Create makes an entry and returns its key, Update overwrites the entry's data,
 * and Retrieve reads it back. An unknown key is reported as OperationFailed in the body, not as an
 * HTTP error. Call returns the HTTP status together with the parsed body, or null when the status
 * is not a success.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Xml.Linq;
using Obrotro.DeliveryServices.Tests;
using Xunit;

namespace Obrotro.DeliveryServices.DazzleResources.Web.Tests
{
    public class DataStoreControllerTests : IClassFixture<SiteHost>
    {
        private const string ParamsType = "application/vnd.obrotro.datastoreparams+xml";
        private const string ResultType = "application/vnd.obrotro.datastoreresult+xml";

        private readonly SiteHost host;

        public DataStoreControllerTests(SiteHost host)
        {
            this.host = host;
        }

        [Fact]
        public void CreateReturnsANewKeyAndThePostbackUrl()
        {
            // Create takes an empty body, and each call yields a distinct key.
            XElement first = this.Call("Create", string.Empty).Item2;
            XElement second = this.Call("Create", string.Empty).Item2;

            Assert.Equal("Success", (string)first.Element("Status"));
            Assert.NotEqual((string)first.Element("Key"), (string)second.Element("Key"));
            Assert.Equal(this.host.BaseUrl + "ClientAssistant/ReportDetectionStatus", (string)first.Element("PostbackUrl"));
            // Without a gateway in the request, no ticket is issued and the postback goes straight
            // to the site.
            Assert.Null(first.Element("StaTicket"));
        }

        [Fact]
        public void RetrieveAnswersWaitingForAnEmptyEntryAndOperationFailedForAnUnknownKey()
        {
            string key = (string)this.Call("Create", string.Empty).Item2.Element("Key");

            // A new entry with no data answers Waiting rather than Success.
            Assert.Equal("Waiting", (string)this.Call("Retrieve", Params(key, null)).Item2.Element("Status"));
            Assert.Equal("OperationFailed", (string)this.Call("Retrieve", Params("unknown", null)).Item2.Element("Status"));
        }

        [Fact]
        public void UpdateStoresTheDataThatRetrieveReturns()
        {
            string key = (string)this.Call("Create", string.Empty).Item2.Element("Key");

            Assert.Equal("Success", (string)this.Call("Update", Params(key, "HdxVersion=1&HdxIsPassThrough=no")).Item2.Element("Status"));
            // The second Update replaces the first, so Retrieve returns only the second data.
            this.Call("Update", Params(key, "HdxVersion=2"));
            XElement result = this.Call("Retrieve", Params(key, null)).Item2;

            Assert.Equal("Success", (string)result.Element("Status"));
            Assert.Equal("HdxVersion=2", (string)result.Element("Data"));
            Assert.Equal("OperationFailed", (string)this.Call("Update", Params("unknown", "x")).Item2.Element("Status"));
        }

        [Fact]
        public void MissingKeyOrDataIsABadRequest()
        {
            string key = (string)this.Call("Create", string.Empty).Item2.Element("Key");

            // Retrieve without a key and Update without data are refused with 400.
            Assert.Equal(HttpStatusCode.BadRequest, this.Call("Retrieve", Params(null, "x")).Item1);
            Assert.Equal(HttpStatusCode.BadRequest, this.Call("Update", Params(key, null)).Item1);
        }

        [Fact]
        public void ContentTypesAndMalformedBodiesAreRefused()
        {
            string body = Params("k", null);

            // A wrong content type gives 415 and an Accept other than the result type gives 406.
            // Both truncated XML and a wrong root element give 500.
            Assert.Equal(HttpStatusCode.UnsupportedMediaType, this.Call("Retrieve", body, "text/xml", ResultType).Item1);
            Assert.Equal(HttpStatusCode.UnsupportedMediaType, this.Call("Update", "{\"key\":\"k\"}", "application/json", ResultType).Item1);
            Assert.Equal(HttpStatusCode.NotAcceptable, this.Call("Retrieve", body, ParamsType, "text/html").Item1);
            Assert.Equal(HttpStatusCode.InternalServerError, this.Call("Retrieve", "<DataStoreParametersDto><Key>", ParamsType, ResultType).Item1);
            Assert.Equal(HttpStatusCode.InternalServerError, this.Call("Retrieve", "<Other/>", ParamsType, ResultType).Item1);
        }

        [Fact]
        public void CreateViaAConfiguredGatewayPostsBackThroughItWithATicket()
        {
            // Only the first via name is a configured gateway, so only that call's result is
            // routed through it.
            XElement viaGateway = this.Call("Create", string.Empty, ParamsType, ResultType, "gateway.example.test").Item2;
            XElement viaUnknown = this.Call("Create", string.Empty, ParamsType, ResultType, "other.example.test").Item2;

            Assert.Equal("http://gateway.example.test:443/ClientAssistant/ReportDetectionStatus", (string)viaGateway.Element("PostbackUrl"));
            // The ticket has the STA01 prefix, then 32 uppercase hex characters, then the site's
            // local address and port, separated by semicolons.
            Assert.Matches("^STA01;[0-9A-F]{32};127\\.0\\.0\\.1:[0-9]+$", (string)viaGateway.Element("StaTicket"));
            Assert.Equal(this.host.BaseUrl + "ClientAssistant/ReportDetectionStatus", (string)viaUnknown.Element("PostbackUrl"));
            Assert.Null(viaUnknown.Element("StaTicket"));
        }

        private static string Params(string key, string data)
        {
            // A null argument leaves its element out entirely, because XElement ignores null
            // content, so the missing-key and missing-data cases can be built.
            return new XElement("DataStoreParametersDto", key == null ? null : new XElement("Key", key), data == null ? null : new XElement("Data", data)).ToString();
        }

        /// <summary>
        /// Sends one POST with a new HttpClient and blocks on the result, so each call completes
        /// before the next assertion runs.
        /// </summary>
        private Tuple<HttpStatusCode, XElement> Call(string action, string body, string contentType = ParamsType, string accept = ResultType, string via = null)
        {
            using (var client = new HttpClient())
            {
                var request = new HttpRequestMessage(HttpMethod.Post, this.host.BaseUrl + "DataStore/" + action)
                {
                    Content = new StringContent(body, Encoding.UTF8)
                };
                request.Content.Headers.ContentType = new MediaTypeHeaderValue(contentType);
                request.Headers.Accept.ParseAdd(accept);
                if (via != null)
                {
                    request.Headers.Add("X-Obrotro-Via", via);
                }

                HttpResponseMessage response = client.SendAsync(request).Result;
                string text = response.Content.ReadAsStringAsync().Result;
                // Error bodies are read but not parsed, so a failure yields a null element, and
                // tests on failures look only at the status.
                return Tuple.Create(response.StatusCode, response.IsSuccessStatusCode ? XElement.Parse(text) : null);
            }
        }
    }
}
