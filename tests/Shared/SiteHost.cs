using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Obrotro.DeliveryServices.Tests
{
    /// <summary>
    /// Runs a program of the repository with mono on a 127.0.0.1 port, as the README starts it, and stops it:
    /// stubs/WebHost over a copy of a site folder, 017's unless another is named (so a build touching the site's bin
    /// meanwhile does not recycle it), over HTTP or HTTPS, or a stand-in server. The constructor returns once the
    /// program listens. Linked into each web test project.
    /// </summary>
    public sealed class SiteHost : IDisposable
    {
        private static readonly Random random = new Random(Process.GetCurrentProcess().Id);
        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();
        private readonly string siteCopy;
        private readonly bool https;

        /// <summary>Serves a copy of the site as it is.</summary>
        public SiteHost()
            : this(config => config)
        {
        }

        private SiteHost(Func<string, string> editWebConfig)
            : this(CopySite(Path.Combine("017_ObrotroDeliveryServicesWebApplic", "site"), editWebConfig), FreePort(), false)
        {
        }

        private SiteHost(string program, string arguments, int port)
        {
            this.Port = port;
            this.process = Process.Start(new ProcessStartInfo("mono", "\"" + program + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            this.process.OutputDataReceived += (s, e) => { lock (this.output) { this.output.AppendLine(e.Data); } };
            this.process.ErrorDataReceived += (s, e) => { lock (this.output) { this.output.AppendLine(e.Data); } };
            this.process.BeginOutputReadLine();
            this.process.BeginErrorReadLine();

            for (int i = 0; i < 300; i++)
            {
                // Each program prints its "...:port/" line once it listens; a probe of the port could reach another's.
                if (this.Output.Contains(":" + port + "/"))
                {
                    return;
                }

                if (this.process.HasExited)
                {
                    this.process.WaitForExit();
                    throw new InvalidOperationException(program + " exited with " + this.process.ExitCode + ": " + this.Output);
                }

                Thread.Sleep(100);
            }

            throw new TimeoutException(program + " did not start listening on " + port);
        }

        private SiteHost(string siteCopy, int port, bool https)
            : this(Path.Combine(RepositoryRoot, "stubs", "WebHost", "bin", "WebHost.exe"), "--port " + port + " --root \"" + siteCopy + "\"" + (https ? " --https" : string.Empty), port)
        {
            this.siteCopy = siteCopy;
            this.https = https;
        }

        /// <summary>Serves a copy of the site with its Web.config changed by editWebConfig.</summary>
        public static SiteHost ServeSite(Func<string, string> editWebConfig)
        {
            return new SiteHost(editWebConfig);
        }

        /// <summary>
        /// Serves a copy of the site folder (a path from the repository's root) on the port, over HTTPS when https is
        /// set, with its Web.config changed by editWebConfig.
        /// </summary>
        public static SiteHost ServeSite(string siteFolder, int port, bool https, Func<string, string> editWebConfig)
        {
            return new SiteHost(CopySite(siteFolder, editWebConfig), port, https);
        }

        /// <summary>Runs the program (a stand-in in stubs/) with arguments that make it listen on the port.</summary>
        public static SiteHost RunStandIn(string program, string arguments, int port)
        {
            return new SiteHost(program, arguments, port);
        }

        public static string RepositoryRoot
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "Obrotro.sln")))
                {
                    dir = dir.Parent;
                }

                return dir.FullName;
            }
        }

        public int Port { get; private set; }

        public string BaseUrl
        {
            get { return (this.https ? "https" : "http") + "://127.0.0.1:" + this.Port + "/"; }
        }

        /// <summary>What the program wrote to its standard output and error.</summary>
        public string Output
        {
            get { lock (this.output) { return this.output.ToString(); } }
        }

        /// <summary>
        /// A free port below the ephemeral range (32768 up here), so that no port the system hands out meanwhile takes
        /// it, claimed by a file for ten minutes, so that the test projects running side by side each get their own.
        /// </summary>
        public static int FreePort()
        {
            string claims = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "obrotro-test-ports")).FullName;
            while (true)
            {
                int port;
                lock (random)
                {
                    port = random.Next(20000, 32768);
                }

                string claim = Path.Combine(claims, port.ToString());
                try
                {
                    new FileStream(claim, FileMode.CreateNew).Dispose();
                    var listener = new TcpListener(IPAddress.Loopback, port);
                    listener.Start();
                    listener.Stop();
                    return port;
                }
                catch (IOException)
                {
                    if (File.GetLastWriteTimeUtc(claim) < DateTime.UtcNow.AddMinutes(-10))
                    {
                        File.Delete(claim);
                    }
                }
                catch (SocketException)
                {
                }
            }
        }

        /// <summary>
        /// Sends SIGTERM and waits for the program to exit; returns its exit code.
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
                this.process.WaitForExit();
            }

            this.process.Dispose();
            if (this.siteCopy != null)
            {
                Directory.Delete(this.siteCopy, true);
            }
        }

        private static string CopySite(string siteFolder, Func<string, string> editWebConfig)
        {
            string site = Path.Combine(RepositoryRoot, siteFolder);
            string copy = Path.Combine(Path.GetTempPath(), "obrotro-site-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(site, "*", SearchOption.AllDirectories))
            {
                string target = copy + file.Substring(site.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }

            string config = Path.Combine(copy, "Web.config");
            File.WriteAllText(config, editWebConfig(File.ReadAllText(config)));
            return copy;
        }
    }
}
