/*
 * These tests load the module in-process through Module alone, with no Service fixture. Commands
 * that need a broker therefore fail, and Fail turns the failure into the caught ErrorRecord. The
 * last two tests build a cmdlet and ReturnRecords directly and call them without a pipeline. The
 * assembly turns off test parallelization, which lets one test clear a process-wide environment
 * variable for its duration.
 */
using System;
using System.IO;
using System.Linq;
using System.Management.Automation;
using Xunit;

namespace Obrotro.Broker.Admin.SDK.Tests
{
    /// <summary>
    /// The module as PowerShell loads it, its local jobs, and the rules of the cmdlet base classes and
    /// the admin connection that every cmdlet rests on.
    /// </summary>
    public class ModuleTests
    {
        [Fact]
        public void ImportListsTheCmdletsAndAliases()
        {
            var cmdlets = Module.Strings("(Get-Command -Module Obrotro.Broker.Admin.SDK -CommandType Cmdlet).Name");
            var aliases = Module.Strings("(Get-Command -Module Obrotro.Broker.Admin.SDK -CommandType Alias).Name");

            // This is the exact cmdlet count: adding or removing a cmdlet from the module changes
            // it.
            Assert.Equal(229, cmdlets.Length);
            Assert.Contains("Get-BrokerMachine", cmdlets);
            Assert.Contains("Update-BrokerGpoPolicySetBlob", cmdlets);
            // The aliases are sorted first, so the order Get-Command lists them in does not
            // matter.
            Assert.Equal(new[] { "Add-SfStorefrontAddress", "Get-SfStorefrontAddress", "New-SfStorefrontAddress" }, aliases.OrderBy(a => a));
        }

        [Fact]
        public void HelpAndParameterBindingWork()
        {
            // Out-String gives several lines; they are joined so one Contains search covers the
            // whole help text.
            var syntax = string.Join("\n", Module.Strings("Get-Help New-BrokerMachine | Out-String"));
            Assert.Contains("-CatalogUid", syntax);
            Assert.Contains("-MachineName", syntax);

            // Each of these fails while PowerShell binds parameters. A negative count fails
            // validation, and -Uid with -Name fits no single parameter set. A missing -CatalogUid
            // raises an error instead of a prompt, because the session is not interactive.
            Assert.StartsWith("ParameterArgumentValidationError,", Module.Fail("Get-BrokerTag -MaxRecordCount -1").FullyQualifiedErrorId);
            Assert.StartsWith("AmbiguousParameterSet,", Module.Fail("Get-BrokerTag -Uid 1 -Name red").FullyQualifiedErrorId);
            Assert.StartsWith("MissingMandatoryParameter,", Module.Fail("New-BrokerMachine -MachineName x -ErrorAction Stop").FullyQualifiedErrorId);
        }

        [Fact]
        public void StorefrontAddressesAreKeptInAPolicyBlob()
        {
            // Each cmdlet returns a new blob, which becomes the -ByteArray of the next.
            // Get-SfStorefrontAddress is one of the aliases checked above.
            var addresses = Module.Run(
                "$b = New-BrokerStorefrontAddress -Name sf1 -Url https://sf1/store -Enabled $true -Description first; " +
                "$b = Add-BrokerStorefrontAddress -ByteArray $b -Name sf2 -Url https://sf2/store -Enabled $false -Description second; " +
                "Get-SfStorefrontAddress -ByteArray $b");

            Assert.Equal(new[] { "sf1", "sf2" }, addresses.Select(a => a.Properties["Name"].Value));
            Assert.Equal(new object[] { true, false }, addresses.Select(a => a.Properties["Enabled"].Value));
            Assert.Equal("https://sf2/store", addresses[1].Properties["Url"].Value);
        }

        [Fact]
        public void StorefrontAddressNeedsTheUnfilteredPolicy()
        {
            // This blob holds a single policy whose PolicyName is not the unfiltered one, so the
            // cmdlet refuses it.
            var error = Module.Fail("Get-BrokerStorefrontAddress -ByteArray ([Text.Encoding]::UTF8.GetBytes('<Policies><Policy><PolicyName>Other</PolicyName></Policy></Policies>'))");

            Assert.Equal("Unfiltered policy not found", error.Exception.Message);
        }

        /// <summary>
        /// The cases are an empty port, digits followed by letters, a port above 65535, and a
        /// bracketed IPv6 host with a non-numeric port. All are refused before any connection
        /// attempt.
        /// </summary>
        [Theory]
        [InlineData("controller:")]
        [InlineData("controller:80x")]
        [InlineData("controller:99999")]
        [InlineData("[::1]:x")]
        public void AdminAddressWithABadPortIsRefusedBeforeConnecting(string address)
        {
            var error = Module.Fail("Get-BrokerTag -AdminAddress '" + address + "'");

            Assert.StartsWith("Obrotro.XDPowerShell.Broker.InvalidPortNumber,", error.FullyQualifiedErrorId);
            Assert.Contains(address, error.Exception.Message);
        }

        [Fact]
        public void WithoutCloudTrustTheServiceIsOpenedWithWindowsSecurity()
        {
            // The old value is saved and put back in finally, because the Service fixture sets
            // IsmCloud for the whole process.
            var ismType = Environment.GetEnvironmentVariable("Obrotro_InterServiceManager_IsmType");
            Environment.SetEnvironmentVariable("Obrotro_InterServiceManager_IsmType", null);
            try
            {
                // Nothing is expected to listen on port 1 of the loopback address.
                var error = Module.Fail("Get-BrokerTag -AdminAddress 127.0.0.1:1");

                Assert.StartsWith("Obrotro.XDPowerShell.Broker.NoServerErrorId,", error.FullyQualifiedErrorId);
                // Off Windows, .NET cannot open the Windows-security binding, so the inner
                // exception comes from the platform.
                if (!OperatingSystem.IsWindows())
                {
                    Assert.IsType<PlatformNotSupportedException>(error.Exception.InnerException);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("Obrotro_InterServiceManager_IsmType", ismType);
            }
        }

        [Fact]
        public void ReturnRecordsBecomeTheErrorRecordsOfTheirStatus()
        {
            var cmdlet = new GetBrokerTagCommand();
            var unknown = cmdlet.ErrorRecordForReturnRecord(new ReturnRecord { ReturnValue = "UnknownObject" });
            var denied = cmdlet.ErrorRecordForReturnRecord(new ReturnRecord { ReturnValue = "AccessDenied" });
            // An unrecognized status falls back to UnknownError, with the message "Unknown
            // error.".
            var strange = cmdlet.ErrorRecordForReturnRecord(new ReturnRecord { ReturnValue = "NoSuchStatus" });

            Assert.Equal("Obrotro.XDPowerShell.Broker.UnknownObject", unknown.FullyQualifiedErrorId);
            Assert.Equal(ErrorCategory.ObjectNotFound, unknown.CategoryInfo.Category);
            Assert.Equal(ErrorCategory.PermissionDenied, denied.CategoryInfo.Category);
            Assert.Equal("Obrotro.XDPowerShell.Broker.UnknownError", strange.FullyQualifiedErrorId);
            Assert.Equal("Unknown error.", strange.Exception.Message);
        }

        [Fact]
        public void ReturnRecordsCompareByTheirStatus()
        {
            var partial = new ReturnRecord { ReturnValue = "PartialData" };

            // Two separate ReturnRecord objects compare equal when their ReturnValue is the same.
            Assert.True(ReturnRecord.UnknownObject == new ReturnRecord { ReturnValue = "UnknownObject" });
            Assert.True(partial != ReturnRecord.Success);
            Assert.True(partial.IsPartialData && !partial.IsSuccess);
        }
    }
}
