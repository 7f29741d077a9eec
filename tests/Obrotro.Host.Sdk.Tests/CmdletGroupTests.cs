/*
 * Tests for the Host SDK module. One test checks how many commands it exports and a few sample
 * names. Each cmdlet-group test sends well-formed calls, which must fail at the admin connection,
 * and calls with one deliberate mistake, which must be refused with the given error id. The last
 * test runs a call whose AdminAddress has a non-numeric port and checks the error id and message
 * it ends with.
 */
using System.Linq;
using System.Management.Automation;
using Xunit;

namespace Obrotro.Host.Sdk.Tests
{
    /// <summary>
    /// One test per cmdlet group: the call reaches the admin connection, whose Windows message-security
    /// binding the .NET WCF client refuses here, and a harmless mistake gets the cmdlet's own validation error.
    /// </summary>
    public class CmdletGroupTests
    {
        /// <summary>
        /// Only the opening of the message is fixed, so text after the prefix does not matter.
        /// </summary>
        internal static void AssertReachesConnection(string command)
        {
            Assert.StartsWith("The supplied destination controller name is not valid", Module.AssertReachesConnection(command).Exception.Message);
        }

        [Fact]
        public void ImportListsTheCmdletsOfEveryGroup()
        {
            var names = Module.Run("(Get-Command -Module Obrotro.Host.Sdk).Name").Select(o => o.ToString()).ToArray();

            // The exact count of 39 changes with any added or removed cmdlet; the names sample
            // several groups.
            Assert.Equal(39, names.Length);
            Assert.Contains("Get-HypDBConnection", names);
            Assert.Contains("Get-HypServiceStatus", names);
            Assert.Contains("Reset-HypServiceGroupMembership", names);
            Assert.Contains("New-HypVMSnapshot", names);
        }

        [Fact]
        public void DataStore()
        {
            AssertReachesConnection("Get-HypDBConnection");
            AssertReachesConnection("Set-HypDBConnection -DBConnection 'Server=db;Database=Site'");
            // An empty connection string is rejected by argument validation.
            Module.AssertRefused("Test-HypDBConnection -DBConnection ''", "ParameterArgumentValidationError");
        }

        [Fact]
        public void ServiceManagement()
        {
            AssertReachesConnection("Get-HypServiceStatus");
            Module.AssertRefused("Set-HypServiceMetadata -ServiceHostId ([guid]::NewGuid()) -Name 'a;b' -Value v", "ParameterArgumentValidationError");
        }

        [Fact]
        public void ServiceRegistration()
        {
            AssertReachesConnection("Get-HypServiceInstance");
            // Without arguments the mandatory parameter is missing, so binding fails before the
            // cmdlet runs.
            Module.AssertRefused("Reset-HypServiceGroupMembership", "MissingMandatoryParameter");
            // A string cannot be converted to the service-instance type the parameter takes.
            Module.AssertRefused("Reset-HypServiceGroupMembership -ConfigServiceInstance 'text'", "CannotConvertArgumentNoMessage");
        }

        [Fact]
        public void ObjectMetadata()
        {
            AssertReachesConnection("Add-HypHostingUnitMetadata -HostingUnitName Unit1 -Name Owner -Value Sales");
            AssertReachesConnection("Set-HypHypervisorConnectionMetadata -HypervisorConnectionName Conn1 -Map @{ Owner = 'Sales' }");
            // The '/' in the metadata name is the character meant to fail validation.
            Module.AssertRefused("Add-HypHostingUnitMetadata -HostingUnitName Unit1 -Name 'a/b' -Value v", "ParameterArgumentValidationError");
            // "not-a-guid" fails conversion to the Guid the parameter takes.
            Module.AssertRefused("Remove-HypHypervisorConnectionMetadata -HypervisorConnectionUid not-a-guid -Name Owner", "CannotConvertArgumentNoMessage");
        }

        [Fact]
        public void HypervisorConnections()
        {
            AssertReachesConnection("Test-HypHypervisorConnectionNameAvailable -HypervisorConnectionName Conn1");
            // The C# '\\' becomes a single backslash in the XDHyp: path, and -LiteralPath passes
            // the path without wildcard expansion.
            AssertReachesConnection("Add-HypHypervisorConnectionAddress -LiteralPath XDHyp:\\Connections\\Conn1 -HypervisorAddress http://hv1");
            AssertReachesConnection("Get-HypHypervisorPlugin");
            // The list's first name is valid and the second has a ':', so one bad element is
            // enough to refuse the whole call.
            Module.AssertRefused("Test-HypHypervisorConnectionNameAvailable -HypervisorConnectionName Conn1, 'a:b'", "ParameterArgumentValidationError");
        }

        [Fact]
        public void HostingUnits()
        {
            AssertReachesConnection("Add-HypHostingUnitStorage -LiteralPath XDHyp:\\HostingUnits\\Unit1 -StoragePath XDHyp:\\Connections\\Conn1\\ds1.storage -StorageType PersonalvDiskStorage");
            AssertReachesConnection("Test-HypHostingUnitNameAvailable -HostingUnitName Unit1");
            // "Tape" is not a value -StorageType accepts, so conversion fails.
            Module.AssertRefused("Remove-HypHostingUnitStorage -LiteralPath XDHyp:\\HostingUnits\\Unit1 -StoragePath x -StorageType Tape", "CannotConvertArgumentNoMessage");
        }

        [Fact]
        public void ItemsAndVms()
        {
            AssertReachesConnection("Start-HypVM -LiteralPath XDHyp:\\Connections\\Conn1\\vm1.vm");
            AssertReachesConnection("Get-HypVMMacAddress -LiteralPath XDHyp:\\Connections\\Conn1");
            // $null for the path is refused by argument validation.
            Module.AssertRefused("Start-HypVM -LiteralPath $null", "ParameterArgumentValidationError");
        }

        [Fact]
        public void AdminAddressWithABadPortIsRefusedBeforeConnecting()
        {
            // In "ddc1:http" the part after the colon is not a number, so the address is refused
            // before any connection is tried.
            var error = Module.Fail("Get-HypServiceStatus -AdminAddress ddc1:http");

            // A fully qualified error id is the error id followed by a comma and the command's
            // name, so only the leading part is checked.
            Assert.StartsWith("Obrotro.XDPowerShell.Status.CommunicationError,", error.FullyQualifiedErrorId);
            Assert.Equal("The port number is not valid, or the port was not specified.", error.Exception.Message);
        }
    }
}
