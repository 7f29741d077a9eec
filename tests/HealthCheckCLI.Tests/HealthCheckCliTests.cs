/*
 * These tests run the built HealthCheckCLI.dll through `dotnet` as a child process, with
 * XDG_DATA_HOME pointed at a temp folder that is new for each test instance. They then check the
 * exit code, the combined output, and the files the program leaves in its ScoutUtil folder there.
 * Dispose deletes that folder afterwards. One test serves scripts from a ScriptUpdateSource
 * listener on a free loopback port, and the last two call CliUtil and PSUtils directly, in this
 * process.
 */
namespace HealthCheckCLI.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using ScoutUtil.Utils;
    using Xunit;

    /// <summary>Runs the built program as its user does, each test with its own data folder.</summary>
    public class HealthCheckCliTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own GUID-named folder
        /// ("N" gives 32 hex digits with no hyphens).
        /// </summary>
        private readonly string dataHome = Path.Combine(Path.GetTempPath(), "hccli-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// This is where the tests expect the program to keep its scripts, settings and usage log,
        /// under the XDG_DATA_HOME that Run sets.
        /// </summary>
        private string AppDir => Path.Combine(dataHome, "ScoutUtil");

        public void Dispose()
        {
            if (Directory.Exists(dataHome))
            {
                // The recursive delete also removes everything the runs and the tests wrote.
                Directory.Delete(dataHome, true);
            }
        }

        private (int Code, string Output) Run(params string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "HealthCheckCLI.dll"));
            foreach (var arg in args)
            {
                start.ArgumentList.Add(arg);
            }

            // Only the data folder is overridden; the child otherwise inherits this process's
            // environment.
            start.Environment["XDG_DATA_HOME"] = dataHome;
            using (var process = Process.Start(start))
            {
                // Standard output and standard error are joined into one string, so assertions
                // find a message with Contains whichever stream carried it.
                var output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                return (process.ExitCode, output);
            }
        }

        /// <summary>
        /// Port 0 makes the OS choose a free loopback port. The listener is stopped right away,
        /// which releases the port for the script source to bind.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void NoArguments_ExtractsTheBuiltInScriptsOnceAndExitsZero()
        {
            var first = Run();
            Assert.Equal(0, first.Code);
            Assert.Contains("Extracted built-in script DiskSpace.ps1", first.Output);

            // A script already in the folder (an updated one) is kept.
            var script = Path.Combine(AppDir, "Scripts", "DiskSpace.ps1");
            // The script is overwritten with new content. The second run must then print nothing,
            // which means no extraction happened again, and must leave this content in place.
            File.WriteAllText(script, "'kept'");
            var second = Run();
            Assert.Equal(0, second.Code);
            Assert.Equal(string.Empty, second.Output.Trim());
            Assert.Equal("'kept'", File.ReadAllText(script));
        }

        [Fact]
        public void Help_PrintsUsageAndTheChecks()
        {
            var result = Run("-?");
            Assert.Equal(0, result.Code);
            Assert.Contains("-DisableCEIP true|false", result.Output);
            Assert.Contains("PortOpen", result.Output);
        }

        [Fact]
        public void Check_PassingAndFailingGiveNormalAndFailureCodes()
        {
            // A 0% minimum always passes. 101% can never be met, because free space is at most
            // 100%. The lowercase "-check" also shows that parameter names are matched without
            // regard to case.
            var passed = Run("-Check", "DiskSpace", "-MinimumFreePercent", "0");
            Assert.Equal((int)CliUtil.ExitCodes.Normal, passed.Code);
            Assert.Contains("% free", passed.Output);
            Assert.Contains("Health check passed.", passed.Output);

            var failed = Run("-check", "DiskSpace", "-MinimumFreePercent", "101");
            Assert.Equal((int)CliUtil.ExitCodes.Failure, failed.Code);
            Assert.Contains("below the 101% required", failed.Output);
            Assert.Contains("Health check failed.", failed.Output);
        }

        /// <summary>
        /// The cases are a stray positional value, a non-boolean -DisableCEIP, no -Check at all, an
        /// unknown check, a check missing its mandatory Port, and a parameter left without its
        /// value at the end.
        /// </summary>
        [Theory]
        [InlineData("Health check could not run: Unexpected argument 'DiskSpace'", "DiskSpace")]
        [InlineData("Health check could not run: -DisableCEIP takes true or false.", "-DisableCEIP")]
        [InlineData("No check named.", "-Path", "/")]
        [InlineData("There is no check 'Missing'", "-Check", "Missing")]
        [InlineData("missing mandatory parameters: Port", "-Check", "PortOpen")]
        [InlineData("Missing an argument for parameter 'MinimumFreePercent'", "-Check", "DiskSpace", "-MinimumFreePercent")]
        public void WrongOrMissingArgument_TakesTheExceptionPath(string message, params string[] args)
        {
            var result = Run(args);
            Assert.Equal((int)CliUtil.ExitCodes.Exception, result.Code);
            Assert.Contains(message, result.Output);
        }

        [Fact]
        public void DisableCeip_IsKeptAndObeyedByTheNextRuns()
        {
            var usage = Path.Combine(AppDir, "UsageData", "usage.log");
            // Setting the preference is a run of its own; the check run after it must write no
            // usage log.
            Assert.Equal(0, Run("-DisableCEIP", "true").Code);
            Run("-Check", "DiskSpace", "-MinimumFreePercent", "0");
            Assert.False(File.Exists(usage));

            var enabled = Run("-DisableCEIP", "false");
            Assert.Contains("Usage data collection is on.", enabled.Output);
            Run("-Check", "DiskSpace", "-MinimumFreePercent", "0");
            // Exactly one line is expected, so the run that turned collection back on logged
            // nothing. The line records parameter names but not their values, followed by a tab
            // and the exit status.
            var line = Assert.Single(File.ReadAllLines(usage));
            Assert.Contains("command=Check MinimumFreePercent\tstatus=0", line);
        }

        [Fact]
        public void UpdateScripts_FetchesFromTheSetSourceThenRunsTheCheck()
        {
            var source = Path.Combine(dataHome, "source");
            Directory.CreateDirectory(source);
            File.WriteAllText(Path.Combine(source, "Fetched.ps1"), "'fetched script ran'");
            var port = FreePort();
            Directory.CreateDirectory(AppDir);
            // settings.json points the update URL at the port the local source is about to listen
            // on.
            File.WriteAllText(Path.Combine(AppDir, "settings.json"), "{\"ScriptUpdateUrl\":\"http://127.0.0.1:" + port + "/scripts.zip\"}");
            var listener = ScriptUpdateSource.ScriptUpdateSource.Start(port, source);
            try
            {
                // -UpdateScripts and -Check in one run: the fetched script must already be in
                // place when the check looks for it.
                var result = Run("-UpdateScripts", "-Check", "Fetched");
                Assert.Equal(0, result.Code);
                Assert.Contains("Updated 1 script(s)", result.Output);
                Assert.Contains("fetched script ran", result.Output);
            }
            finally
            {
                listener.Stop();
            }

            // With the source gone the update fails through the exception path.
            var offline = Run("-UpdateScripts");
            Assert.Equal((int)CliUtil.ExitCodes.Exception, offline.Code);
            Assert.Contains("Health check could not run:", offline.Output);
        }

        [Fact]
        public void ParseParametersByName_ReadsNamedValuesAndSwitches()
        {
            // Index 1 skips the first element. A name may start with one or two dashes. Lookup
            // ignores case ("check" finds "-Check"). A name followed by another name, or by
            // nothing, is a switch and maps to an empty string.
            var parsed = CliUtil.ParseParametersByName(new[] { "skipped", "-Check", "DiskSpace", "-UpdateScripts", "--Path", "/tmp", "-Flag" }, 1);
            Assert.Equal("DiskSpace", parsed["check"]);
            Assert.Equal(string.Empty, parsed["UpdateScripts"]);
            Assert.Equal("/tmp", parsed["path"]);
            Assert.Equal(string.Empty, parsed["Flag"]);
            // FetchUpdateScriptsCommand reports that the switch was given and removes it from the
            // dictionary.
            Assert.True(CliUtil.FetchUpdateScriptsCommand(parsed));
            Assert.False(parsed.ContainsKey("UpdateScripts"));
        }

        [Fact]
        public void MachineRoleScript_PrintsThreeFieldsWithNoRolesOnThisMachine()
        {
            // No product registry keys here: no roles, and the controller list (middle field) is empty.
            var context = "GetListOfDDCs";
            Assert.Empty(PSUtils.GetMachineRoles(null, true, ref context));
            Assert.Equal(string.Empty, context);
        }
    }
}
