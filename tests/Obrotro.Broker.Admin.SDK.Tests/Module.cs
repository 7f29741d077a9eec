using System;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;
using Obrotro.Broker.Admin.Stub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obrotro.Broker.Admin.SDK.Tests
{
    /// <summary>
    /// Runs PowerShell commands with the snap-in imported the way its users load it: Import-Module of the built DLL.
    /// </summary>
    internal static class Module
    {
        private static readonly InitialSessionState Session = CreateSession();

        private static InitialSessionState CreateSession()
        {
            var state = InitialSessionState.CreateDefault2();
            state.ImportPSModule(new[] { typeof(SnapIn).Assembly.Location });
            return state;
        }

        public static PSObject[] Run(string script)
        {
            using (var ps = PowerShell.Create(Session))
            {
                var result = ps.AddScript(script).Invoke().ToArray();
                if (ps.HadErrors && ps.Streams.Error.Count > 0)
                {
                    throw new InvalidOperationException(string.Join("; ", ps.Streams.Error.Select(e => e.FullyQualifiedErrorId + ": " + e)));
                }

                return result;
            }
        }

        public static string[] Strings(string script)
        {
            return Run(script).Select(o => o?.ToString()).ToArray();
        }

        /// <summary>
        /// Runs a command that must fail and gives the error record it ended with.
        /// </summary>
        public static ErrorRecord Fail(string command)
        {
            var result = Run("try { " + command + " } catch { $_ }");
            return (ErrorRecord)result.Single().BaseObject;
        }
    }

    /// <summary>
    /// The stand-in broker admin service on a free port of 127.0.0.1, with this machine's settings saying
    /// cloud trust (so the cmdlets connect without Windows security and sign a trust bearer token).
    /// </summary>
    public sealed class Service : IDisposable
    {
        public const string ServiceKey = "test-trust-key";

        private readonly WebApplication app;

        public Service()
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            this.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Environment.SetEnvironmentVariable("Obrotro_InterServiceManager_IsmType", "IsmCloud");
            Environment.SetEnvironmentVariable("Obrotro_CloudTrust_ServiceKey", ServiceKey);
            var store = new BrokerStore();
            store.Seed(@"{
              ""Site"": [ { ""Name"": ""site1"" } ],
              ""Catalog"": [ { ""Name"": ""cat1"" } ],
              ""DesktopGroup"": [ { ""Name"": ""dg1"", ""PublishedName"": ""Desktops"" } ],
              ""HypervisorConnection"": [ { ""Name"": ""hyp1"" } ],
              ""Session"": [ { ""SessionKey"": ""6f9619ff-8b86-d011-b42d-00c04fc964ff"", ""UserName"": ""DOM\\ann"" } ],
              ""Application"": [ { ""Name"": ""Notepad"", ""Enabled"": true } ],
              ""ApplicationGroup"": [ { ""Name"": ""ag1"" } ]
            }");
            this.app = Program.Build(this.Port, store);
            this.app.StartAsync().GetAwaiter().GetResult();
        }

        public int Port { get; }

        /// <summary>
        /// A script that runs with every broker cmdlet pointed at the stand-in.
        /// </summary>
        public string Script(string script)
        {
            return "$PSDefaultParameterValues = @{ '*-Broker*:AdminAddress' = '127.0.0.1:" + this.Port + "' }; " + script;
        }

        public PSObject[] Run(string script)
        {
            return Module.Run(this.Script(script));
        }

        public string[] Strings(string script)
        {
            return Module.Strings(this.Script(script));
        }

        public ErrorRecord Fail(string command)
        {
            return Module.Fail(this.Script(command));
        }

        public void Dispose()
        {
            this.app.StopAsync().GetAwaiter().GetResult();
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<Service>
    {
    }
}
