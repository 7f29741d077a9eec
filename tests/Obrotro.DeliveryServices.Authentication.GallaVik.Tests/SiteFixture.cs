using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Tests
{
    /// <summary>
    /// A copy of 017's site (its Web.config pointed at this fixture's ports) served by stubs/WebHost, with the gateway
    /// callback and delegated sign-in stand-ins, each on a free 127.0.0.1 port; all stopped on Dispose. The copy also
    /// trusts a gateway without callback services, one whose first callback service is down, and one whose only one is.
    /// </summary>
    public sealed class SiteFixture : IDisposable
    {
        private readonly List<Process> processes = new List<Process>();
        private readonly string directory = Path.Combine(Path.GetTempPath(), "gallavik-tests-" + Guid.NewGuid().ToString("N"));

        public SiteFixture()
        {
            string repository = FindRepository();
            string site = Path.Combine(directory, "site");
            Copy(Path.Combine(repository, "017_ObrotroDeliveryServicesWebApplic", "site"), site);

            int gatewayPort = FreePort(), delegatedPort = FreePort(), deadPort = FreePort();
            this.Port = FreePort();
            string config = Path.Combine(site, "Web.config");
            File.WriteAllText(config, File.ReadAllText(config)
                .Replace("127.0.0.1:18091/", "127.0.0.1:" + gatewayPort + "/")
                .Replace("127.0.0.1:18092/", "127.0.0.1:" + delegatedPort + "/")
                .Replace("</gallaVik>",
                    "<gateway name=\"nocallback.example\" cluster=\"c2\" />" +
                    "<gateway name=\"failover.example\" cluster=\"c3\"><webService uri=\"http://127.0.0.1:" + deadPort + "/cb\" /><webService uri=\"http://127.0.0.1:" + gatewayPort + "/cb\" /></gateway>" +
                    "<gateway name=\"down.example\" cluster=\"c4\"><webService uri=\"http://127.0.0.1:" + deadPort + "/cb\" /></gateway></gallaVik>"));

            string users = Path.Combine(directory, "users.txt");
            File.WriteAllLines(users, new[] { @"CORP\alice alice@corp.example Alice-Pass1 S-1-5-21-1-2-3-1101", @"CORP\bob bob@corp.example Bob-Pass2" });
            string sessions = Path.Combine(directory, "sessions.txt");
            File.WriteAllLines(sessions, new[] { "s-alice alice CORP Full", "s-bob bob@corp.example - Full", "s-carol carol@corp.example - Full" });

            this.Start(Path.Combine(repository, "stubs", "GatewayCallback", "bin", "GatewayCallback.exe"), "--port " + gatewayPort + " --sessions \"" + sessions + "\"", gatewayPort);
            this.Start(Path.Combine(repository, "stubs", "DelegatedAuthentication", "bin", "DelegatedAuthentication.exe"), "--port " + delegatedPort + " --users \"" + users + "\"", delegatedPort);
            this.Start(Path.Combine(repository, "stubs", "WebHost", "bin", "WebHost.exe"), "--port " + this.Port + " --root \"" + site + "\"", this.Port);
        }

        public int Port { get; private set; }

        public void Dispose()
        {
            foreach (var process in this.processes)
            {
                try
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
                catch (InvalidOperationException)
                {
                }
            }

            try
            {
                Directory.Delete(directory, true);
            }
            catch (IOException)
            {
            }
        }

        private void Start(string program, string arguments, int port)
        {
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + program + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            this.processes.Add(process);

            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    if (process.HasExited)
                    {
                        throw new InvalidOperationException(program + " exited with " + process.ExitCode);
                    }

                    Thread.Sleep(100);
                }
            }

            throw new TimeoutException(program + " did not start listening on " + port);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRepository()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "017_ObrotroDeliveryServicesWebApplic")))
            {
                dir = dir.Parent;
            }

            return dir.FullName;
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }

            foreach (var sub in Directory.GetDirectories(from))
            {
                Copy(sub, Path.Combine(to, Path.GetFileName(sub)));
            }
        }
    }
}
