// Stand-in for the ASP.NET web server that would host the web application (xsp4 and Mono.WebServer2 crash at start
// on this Mono). It listens on 127.0.0.1 with HttpListener and hands each request to System.Web's HttpRuntime in the
// site's application domain: method, path, query, headers (cookies included) and body in; status, response headers
// (cookies included) and body out. SIGINT or SIGTERM shuts the application down (Application_End) and exits.
// With --https it serves HTTPS instead, under a self-signed certificate for 127.0.0.1 made at start, and passes the
// certificate the client sent on to System.Web (Request.ClientCertificate), as IIS does. Each file of the site is
// served at its path; a request for a folder is served by the folder's index.html when it has one (the default document).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Hosting;
using Mono.Security.Interface;
using Mono.Unix;
using Mono.Unix.Native;

namespace WebHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8080;
            string root = ".";
            bool https = false;
            for (int i = 0; i < args.Length; i++)
            {
                string name = args[i].TrimStart('-');
                if (name == "https")
                {
                    https = true;
                }
                else if (name == "port" && i + 1 < args.Length)
                {
                    port = int.Parse(args[++i]);
                }
                else if (name == "root" && i + 1 < args.Length)
                {
                    root = args[++i];
                }
                else
                {
                    Console.Error.WriteLine("usage: WebHost.exe --port N --root <site folder> [--https]");
                    return 2;
                }
            }

            root = Path.GetFullPath(root);

            // The application domain loads this host's types from the site's bin folder.
            string location = typeof(Program).Assembly.Location;
            string hostCopy = Path.Combine(root, "bin", Path.GetFileName(location));
            Directory.CreateDirectory(Path.GetDirectoryName(hostCopy));
            CopyIfChanged(location, hostCopy);

            // Caught from before the host answers, so that a signal sent as soon as it does is not lost.
            var stopSignals = new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
            var host = (ApplicationProxy)ApplicationHost.CreateApplicationHost(typeof(ApplicationProxy), "/", root);
            var listener = https ? MonoTlsProviderFactory.CreateHttpListener(SelfSignedCertificate.Make("127.0.0.1", DateTime.UtcNow.AddYears(1)), null, null) : new HttpListener();
            string prefix = (https ? "https" : "http") + "://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("WebHost: serving {0} on {1}", root, prefix);

            var stop = new ManualResetEvent(false);
            var signals = new Thread(() =>
            {
                UnixSignal.WaitAny(stopSignals);
                stop.Set();
            }) { IsBackground = true };
            signals.Start();

            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    // Mono's listener drops a connection idle for 15 s, and a client that sends on it just then fails;
                    // so no connection is kept for another request.
                    context.Response.KeepAlive = false;
                    Task.Run(() => Serve(host, root, context));
                }
            }) { IsBackground = true }.Start();

            stop.WaitOne();
            Console.WriteLine("WebHost: stopping");
            listener.Stop();
            // The unloading domain aborts the thread that is still in it, so the call is made on a thread of its own.
            var shutdown = new Thread(() =>
            {
                try
                {
                    host.Shutdown();
                }
                catch (AppDomainUnloadedException)
                {
                    // The application's domain went away before the call returned: it has shut down.
                }
            }) { IsBackground = true };
            shutdown.Start();
            shutdown.Join();

            Console.WriteLine("WebHost: stopped");
            Console.Out.Flush();
            // Mono's own exit can wait forever on the application's domain that it is still unloading; the application
            // has ended, so the process leaves at once.
            Syscall._exit(0);
            return 0;
        }

        /// <summary>
        /// Replaces the file by a new one (never rewriting it in place, since another host may have it loaded).
        /// </summary>
        private static void CopyIfChanged(string source, string destination)
        {
            if (File.Exists(destination) && File.ReadAllBytes(destination).SequenceEqual(File.ReadAllBytes(source)))
            {
                return;
            }

            string temporary = destination + "." + Guid.NewGuid().ToString("N");
            File.Copy(source, temporary);
            try
            {
                File.Delete(destination);
                File.Move(temporary, destination);
            }
            catch (IOException)
            {
                // Another host has just put the same file in place.
                File.Delete(temporary);
            }
        }

        /// <summary>
        /// The certificate the client sent over HTTPS, or null. Mono's HttpListenerRequest.GetClientCertificate() gives
        /// the object its TLS layer checked, which that layer has disposed of by then; the connection's stream keeps one.
        /// </summary>
        private static byte[] ClientCertificate(HttpListenerContext context)
        {
            const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Instance;
            object connection = typeof(HttpListenerContext).GetProperty("Connection", Internal).GetValue(context);
            var tls = (SslStream)connection.GetType().GetField("ssl_stream", Internal).GetValue(connection);
            return tls == null || tls.RemoteCertificate == null ? null : tls.RemoteCertificate.GetRawCertData();
        }

        private static void Serve(ApplicationProxy host, string root, HttpListenerContext context)
        {
            try
            {
                var request = context.Request;
                byte[] body;
                using (var buffer = new MemoryStream())
                {
                    request.InputStream.CopyTo(buffer);
                    body = buffer.ToArray();
                }

                var headers = new string[request.Headers.Count][];
                for (int i = 0; i < headers.Length; i++)
                {
                    headers[i] = new[] { request.Headers.GetKey(i), request.Headers.Get(i) };
                }

                string path = request.Url.AbsolutePath;
                if (path.EndsWith("/") && File.Exists(Path.Combine(root + path, "index.html")))
                {
                    path += "index.html";
                }

                var data = new RequestData
                {
                    Method = request.HttpMethod,
                    RawUrl = request.RawUrl,
                    Path = path,
                    Secure = request.IsSecureConnection,
                    Query = request.Url.Query.TrimStart('?'),
                    Protocol = "HTTP/" + request.ProtocolVersion,
                    Headers = headers,
                    Body = body,
                    RemoteAddress = "127.0.0.1",
                    LocalAddress = "127.0.0.1",
                    LocalPort = request.Url.Port,
                    ClientCertificate = ClientCertificate(context),
                };

                ResponseData result = host.Process(data);
                var response = context.Response;
                response.StatusCode = result.Status;
                if (!string.IsNullOrEmpty(result.StatusDescription))
                {
                    response.StatusDescription = result.StatusDescription;
                }

                foreach (string[] header in result.Headers)
                {
                    switch (header[0].ToLowerInvariant())
                    {
                        case "content-length":
                        case "transfer-encoding":
                        case "connection":
                        case "keep-alive":
                        case "server":
                        case "date":
                            break;
                        case "content-type":
                            response.ContentType = header[1];
                            break;
                        default:
                            response.Headers.Add(header[0], header[1]);
                            break;
                    }
                }

                response.ContentLength64 = result.Body.Length;
                response.OutputStream.Write(result.Body, 0, result.Body.Length);
                response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("WebHost: request failed: " + ex);
                try
                {
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
