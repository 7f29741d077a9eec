using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Obrotro.DeliveryServices.WebApplication.Tests
{
    /// <summary>
    /// Starts stubs/WebHost on a free 127.0.0.1 port over a site folder, as the README starts the web application,
    /// and stops it with SIGTERM.
    /// </summary>
    internal sealed class SiteHost : IDisposable
    {
        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();

        private readonly string siteFolder;

        public SiteHost(string siteFolder)
        {
            this.siteFolder = siteFolder;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            this.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(RepositoryRoot, "stubs", "WebHost", "bin", "WebHost.exe") + "\" --port " + this.Port + " --root \"" + siteFolder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            this.process = Process.Start(start);
            this.process.OutputDataReceived += (s, e) => { lock (this.output) { this.output.AppendLine(e.Data); } };
            this.process.ErrorDataReceived += (s, e) => { lock (this.output) { this.output.AppendLine(e.Data); } };
            this.process.BeginOutputReadLine();
            this.process.BeginErrorReadLine();
        }

        public static string RepositoryRoot
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "Directory.Build.props")))
                {
                    dir = dir.Parent;
                }

                return dir.FullName;
            }
        }

        public static string SiteFolder
        {
            get { return Path.Combine(RepositoryRoot, "017_ObrotroDeliveryServicesWebApplic", "site"); }
        }

        public int Port { get; private set; }

        public string Output
        {
            get { lock (this.output) { return this.output.ToString(); } }
        }

        /// <summary>
        /// Copies the site to a temporary folder with its Web.config changed by edit.
        /// </summary>
        public static string CopySite(Func<string, string> edit)
        {
            string copy = Path.Combine(Path.GetTempPath(), "obrotro-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(copy, "bin"));
            foreach (string file in Directory.GetFiles(Path.Combine(SiteFolder, "bin")))
            {
                File.Copy(file, Path.Combine(copy, "bin", Path.GetFileName(file)));
            }

            File.Copy(Path.Combine(SiteFolder, "Global.asax"), Path.Combine(copy, "Global.asax"));
            File.WriteAllText(Path.Combine(copy, "Web.config"), edit(File.ReadAllText(Path.Combine(SiteFolder, "Web.config"))));
            return copy;
        }

        /// <summary>
        /// GETs the path, retrying while the host is still starting.
        /// </summary>
        public HttpWebResponse Get(string path, string accept)
        {
            for (int attempt = 0; ; attempt++)
            {
                var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + this.Port + path);
                request.Proxy = null;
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
                catch (WebException) when (attempt < 60 && !this.process.HasExited)
                {
                    Thread.Sleep(500);
                }
            }
        }

        public static string ReadBody(HttpWebResponse response)
        {
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Sends SIGTERM and waits for the host to exit; returns its exit code.
        /// </summary>
        public int Stop()
        {
            Process.Start("kill", "-TERM " + this.process.Id).WaitForExit();
            if (!this.process.WaitForExit(30000))
            {
                this.process.Kill();
                return -1;
            }

            this.process.WaitForExit();
            return this.process.ExitCode;
        }

        public void Dispose()
        {
            if (!this.process.HasExited)
            {
                this.process.Kill();
            }

            this.process.Dispose();
            if (this.siteFolder != SiteFolder)
            {
                Directory.Delete(this.siteFolder, true);
            }
        }
    }
}
