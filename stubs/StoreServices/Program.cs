// Stand-in for the store's services that no part of the repository holds, which the web site calls over HTTP. It
// listens on 127.0.0.1 and answers from its seed file (store.xml): the endpoints documents (GET of the path an
// <endpoints path="…"> element names), which the store's discovery document points to, and the authentication
// services of its <authentication> element (AuthenticationServices.cs), with the users of the --users file. Each
// answer is written with the same document definitions that the site's clients read (Obrotro.DeliveryServicesClients).
// The resources, sessions and app controller services of its <resources>, <sessions> and <appController> elements are
// in StoreResources.cs; their calls carry tokens that the authentication services issued.
// Other paths answer 404.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Obrotro.DeliveryServicesClients.Endpoints;

namespace StoreServices
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            string seed = null;
            string users = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i].TrimStart('-'))
                {
                    case "port": port = int.Parse(args[i + 1]); break;
                    case "seed": seed = args[i + 1]; break;
                    case "users": users = args[i + 1]; break;
                }
            }

            if (port <= 0 || seed == null)
            {
                Console.Error.WriteLine("usage: StoreServices.exe --port N --seed <file> [--users <file>]");
                return 2;
            }

            var services = new StoreServiceDispatcher(XDocument.Load(seed), users);
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Console.WriteLine("StoreServices: serving {0} on http://127.0.0.1:{1}/", seed, port);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                // No connection is kept for another request: Mono's listener drops one idle for 15 s under the client.
                context.Response.KeepAlive = false;
                Task.Run(() => services.Dispatch(context));
            }
        }
    }

    /// <summary>
    /// Answers each request to the store's services from the seed.
    /// </summary>
    public class StoreServiceDispatcher
    {
        private readonly Dictionary<string, EndpointsDocument> endpointsDocuments;
        private readonly AuthenticationServices authentication;
        private readonly StoreResources resources;

        public StoreServiceDispatcher(XDocument seed, string usersFile)
        {
            XElement authentication = seed.Root.Element("authentication");
            this.authentication = authentication == null ? null : new AuthenticationServices(authentication, usersFile);
            this.resources = new StoreResources(seed.Root, this.authentication == null ? null : new Func<HttpListenerContext, string, string>(this.authentication.Authenticate));
            var serializer = new XmlSerializer(typeof(EndpointsDocument));
            this.endpointsDocuments = seed.Root.Elements("endpoints").ToDictionary(
                e => (string)e.Attribute("path"),
                e => (EndpointsDocument)serializer.Deserialize(e.CreateReader()),
                StringComparer.OrdinalIgnoreCase);
        }

        public void Dispatch(HttpListenerContext context)
        {
            try
            {
                EndpointsDocument endpoints;
                if (context.Request.HttpMethod == "GET" && this.endpointsDocuments.TryGetValue(context.Request.Url.AbsolutePath, out endpoints))
                {
                    Write(context.Response, endpoints, EndpointsDocument.ContentType);
                    return;
                }

                if (this.resources.TryDispatch(context))
                {
                    return;
                }

                if (this.authentication != null && this.authentication.Dispatch(context))
                {
                    return;
                }

                context.Response.StatusCode = 404;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("StoreServices: " + ex.Message);
                context.Response.StatusCode = 500;
            }

            context.Response.Close();
        }

        internal static void Write(HttpListenerResponse response, object document, string contentType)
        {
            response.ContentType = contentType;
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);
            using (var writer = XmlWriter.Create(response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                new XmlSerializer(document.GetType()).Serialize(writer, document, namespaces);
            }

            response.Close();
        }
    }
}
