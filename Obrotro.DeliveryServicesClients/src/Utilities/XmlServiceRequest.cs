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

            using (WebResponse response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
