using System;
using System.Collections.Generic;
using System.IO;
using Obrotro.DeliveryServices.Tests;

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Tests
{
    /// <summary>
    /// A copy of 017's site (its Web.config pointed at this fixture's ports) served by stubs/WebHost, with the gateway
    /// callback and delegated sign-in stand-ins, each on a free 127.0.0.1 port; all stopped on Dispose. The copy also
    /// trusts a gateway without callback services, one whose first callback service is down, and one whose only one is.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        private readonly List<SiteHost> hosts = new List<SiteHost>();
        private readonly string directory = Path.Combine(Path.GetTempPath(), "gallavik-tests-" + Guid.NewGuid().ToString("N"));

        public SiteFixture()
            : this(config => config)
        {
        }

        protected SiteFixture(Func<string, string> editWebConfig)
        {
            // Nothing is ever started on deadPort, so any callback service pointed at it cannot be
            // reached.
            int gatewayPort = SiteHost.FreePort(), delegatedPort = SiteHost.FreePort(), deadPort = SiteHost.FreePort();
            Directory.CreateDirectory(directory);
            string users = Path.Combine(directory, "users.txt");
            // One line per user with space-separated fields; bob's line has one field fewer than
            // alice's.
            File.WriteAllLines(users, new[] { @"CORP\alice alice@corp.example Alice-Pass1 S-1-5-21-1-2-3-1101", @"CORP\bob bob@corp.example Bob-Pass2" });
            string sessions = Path.Combine(directory, "sessions.txt");
            // carol has a session here but no entry in users.txt.
            File.WriteAllLines(sessions, new[] { "s-alice alice CORP Full", "s-bob bob@corp.example - Full", "s-carol carol@corp.example - Full" });

            string stubs = Path.Combine(SiteHost.RepositoryRoot, "stubs");
            // Paths are quoted because the temp folder could contain spaces.
            this.hosts.Add(SiteHost.RunStandIn(Path.Combine(stubs, "GatewayCallback", "bin", "GatewayCallback.exe"), "--port " + gatewayPort + " --sessions \"" + sessions + "\"", gatewayPort));
            this.hosts.Add(SiteHost.RunStandIn(Path.Combine(stubs, "DelegatedAuthentication", "bin", "DelegatedAuthentication.exe"), "--port " + delegatedPort + " --users \"" + users + "\"", delegatedPort));
            var site = SiteHost.ServeSite(config => editWebConfig(config)
                .Replace("127.0.0.1:18091/", "127.0.0.1:" + gatewayPort + "/")
                .Replace("127.0.0.1:18092/", "127.0.0.1:" + delegatedPort + "/")
                .Replace("</gallaVik>",
                    "<gateway name=\"nocallback.example\" cluster=\"c2\" />" +
                    "<gateway name=\"failover.example\" cluster=\"c3\"><webService uri=\"http://127.0.0.1:" + deadPort + "/cb\" /><webService uri=\"http://127.0.0.1:" + gatewayPort + "/cb\" /></gateway>" +
                    "<gateway name=\"down.example\" cluster=\"c4\"><webService uri=\"http://127.0.0.1:" + deadPort + "/cb\" /></gateway></gallaVik>"));
            this.hosts.Add(site);
            // Tests address the site through this port.
            this.Port = site.Port;
        }

        public int Port { get; private set; }

        public void Dispose()
        {
            foreach (var host in this.hosts)
            {
                host.Dispose();
            }

            // The recursive delete also removes users.txt and sessions.txt.
            Directory.Delete(directory, true);
        }
    }

    /// <summary>The same site with credentialValidationMode WebServiceOnlyFallbackAccepted.</summary>
    public sealed class FallbackSiteFixture : SiteFixture
    {
        /// <summary>
        /// Replace only changes the exact text credentialValidationMode="Password"; if that text is
        /// missing, the config passes through unchanged.
        /// </summary>
        public FallbackSiteFixture()
            : base(config => config.Replace("credentialValidationMode=\"Password\"", "credentialValidationMode=\"WebServiceOnlyFallbackAccepted\""))
        {
        }
    }
}
