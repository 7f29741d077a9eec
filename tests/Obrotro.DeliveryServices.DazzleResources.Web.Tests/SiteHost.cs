using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Obrotro.DeliveryServices.DazzleResources.Web.Tests
{
    /// <summary>
    /// Runs stubs/WebHost on a free 127.0.0.1 port over a copy of 017's site folder (so a build touching the site's
    /// bin meanwhile does not recycle it), and stops it afterwards.
    /// </summary>
    public sealed class SiteHost : IDisposable
    {
        private readonly Process process;
        private readonly string siteCopy = Path.Combine(Path.GetTempPath(), "dazzle-site-" + Guid.NewGuid().ToString("N"));

        public SiteHost()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Obrotro.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }

            string site = Path.Combine(root, "017_ObrotroDeliveryServicesWebApplic", "site");
            foreach (string file in Directory.GetFiles(site, "*", SearchOption.AllDirectories))
            {
                string target = this.siteCopy + file.Substring(site.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            this.BaseUrl = "http://127.0.0.1:" + port + "/";
            this.process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(root, "stubs", "WebHost", "bin", "WebHost.exe") + "\" --port " + port + " --root \"" + this.siteCopy + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            this.process.StandardOutput.ReadLine();
            this.process.StandardOutput.ReadToEndAsync();
        }

        public string BaseUrl { get; private set; }

        public void Dispose()
        {
            this.process.Kill();
            this.process.WaitForExit();
            Directory.Delete(this.siteCopy, true);
        }
    }
}
