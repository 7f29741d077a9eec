// Stand-in for the health-check script update source that HealthCheckCLI -UpdateScripts downloads from.
// It serves the .ps1 files of one folder, packed as a zip, at http://127.0.0.1:<port>/scripts.zip; the
// CLI's ScriptUpdateUrl setting points at it.
// Start: dotnet run --project stubs/ScriptUpdateSource -- --port 8791 --root <folder of scripts>
namespace ScriptUpdateSource
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Net;
    using System.Threading;

    public static class ScriptUpdateSource
    {
        public static void Main(string[] args)
        {
            var port = 8791;
            var root = Directory.GetCurrentDirectory();
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--root")
                {
                    root = Path.GetFullPath(args[i + 1]);
                }
            }

            Start(port, root);
            Console.WriteLine("Serving the scripts in {0} at http://127.0.0.1:{1}/scripts.zip", root, port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts serving on 127.0.0.1:port; stop it with the returned listener's Stop.</summary>
        public static HttpListener Start(int port, string root)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            new Thread(() => Serve(listener, root)) { IsBackground = true }.Start();
            return listener;
        }

        private static void Serve(HttpListener listener, string root)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                using (var response = context.Response)
                {
                    if (context.Request.HttpMethod != "GET" || context.Request.Url.AbsolutePath != "/scripts.zip")
                    {
                        response.StatusCode = 404;
                        continue;
                    }

                    var package = new MemoryStream();
                    using (var zip = new ZipArchive(package, ZipArchiveMode.Create, true))
                    {
                        foreach (var script in Directory.GetFiles(root, "*.ps1"))
                        {
                            zip.CreateEntryFromFile(script, Path.GetFileName(script));
                        }
                    }

                    response.ContentType = "application/zip";
                    response.ContentLength64 = package.Length;
                    package.Position = 0;
                    package.CopyTo(response.OutputStream);
                }
            }
        }
    }
}
