using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Obrotro.DeliveryServicesClients.Utilities
{
    /// <summary>
    /// One HTTP call of a client to a store service: an optional XML body (the XmlSerializer form of an object, without
    /// namespace declarations), the Accept type and the headers passed on from the browser's request; returns the
    /// answer's text. An answer other than 2xx, or no answer, throws a WebException.
    /// </summary>
    public static class XmlServiceRequest
    {
        public static string Send(string method, string url, string accept, object body, string contentType, IDictionary<string, string> headers)
        {
            using (WebResponse response = Create(method, url, accept, body, contentType, headers).GetResponse())
            {
                return Read(response);
            }
        }

        /// <summary>
        /// The call to a service that takes a token (sent as Authorization: ObrotroAuth token="…" when there is one):
        /// a 401 with the service's ObrotroAuth challenge gives the challenge and the answer's text; any other answer
        /// than 2xx throws a WebException.
        /// </summary>
        public static string Send(string method, string url, string accept, object body, string contentType, string token, IDictionary<string, string> headers, out ObrotroAuthChallenge challenge)
        {
            var allHeaders = new Dictionary<string, string>(headers ?? new Dictionary<string, string>());
            if (token != null)
            {
                allHeaders["Authorization"] = ObrotroAuthToken.ToAuthorizationHeader(token);
            }

            XmlServiceResponse response = Call(method, url, accept, body, contentType, allHeaders);
            challenge = response.StatusCode == HttpStatusCode.Unauthorized ? ObrotroAuthChallenge.Parse(response.Headers["WWW-Authenticate"]) : null;
            if (challenge == null && (int)response.StatusCode / 100 != 2)
            {
                throw new WebException(url + " answered " + (int)response.StatusCode + " " + response.StatusCode, WebExceptionStatus.ProtocolError);
            }

            return response.Text;
        }

        /// <summary>
        /// The call, whatever its answer: a challenge or a refusal comes back with its status, headers and text instead
        /// of throwing. No answer at all throws a WebException.
        /// </summary>
        public static XmlServiceResponse Call(string method, string url, string accept, object body, string contentType, IDictionary<string, string> headers)
        {
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)Create(method, url, accept, body, contentType, headers).GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                response = (HttpWebResponse)ex.Response;
            }

            using (response)
            {
                return new XmlServiceResponse { StatusCode = response.StatusCode, Headers = response.Headers, ContentType = response.ContentType, Text = Read(response) };
            }
        }

        private static HttpWebRequest Create(string method, string url, string accept, object body, string contentType, IDictionary<string, string> headers)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Accept = accept;
            if (headers != null)
            {
                foreach (KeyValuePair<string, string> header in headers)
                {
                    request.Headers[header.Key] = header.Value;
                }
            }

            if (body != null)
            {
                request.ContentType = contentType;
                var namespaces = new XmlSerializerNamespaces();
                namespaces.Add(string.Empty, string.Empty);
                using (Stream stream = request.GetRequestStream())
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    new XmlSerializer(body.GetType()).Serialize(writer, body, namespaces);
                }
            }
            else if (method == "POST")
            {
                request.ContentLength = 0;
            }

            return request;
        }

        private static string Read(WebResponse response)
        {
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }

    /// <summary>A service's answer: its status, headers, content type and text.</summary>
    public class XmlServiceResponse
    {
        public HttpStatusCode StatusCode { get; set; }

        public WebHeaderCollection Headers { get; set; }

        public string ContentType { get; set; }

        public string Text { get; set; }
    }
}
