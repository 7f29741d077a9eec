/*
 * Runs PowerShell script through Module.Run and Module.Fail to check the hypervisor provider and
 * its XDHyp drive: the drive root, navigation, Test-Path, joining and splitting paths, and the
 * admin address settings. Only the drive root and its two fixed containers answer locally. Listing
 * the items under a container needs the Host service, so with none reachable the tests expect a
 * communication error. Name checks on New-Item run before any call to the service.
 */
using System.Linq;
using Xunit;

namespace Obrotro.Host.Sdk.Tests
{
    /// <summary>
    /// The hypervisor provider and its default drive, as far as they answer without the Host service.
    /// </summary>
    public class DriveTests
    {
        /// <summary>
        /// Turns each output object into its string form so the results can be compared with a
        /// string array.
        /// </summary>
        private static string[] Strings(string script)
        {
            return Module.Run(script).Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void ImportRegistersTheProviderWithItsDefaultDrive()
        {
            Assert.Equal(new[] { "XDHyp:\\" }, Strings("(Get-PSDrive -PSProvider Obrotro.Hypervisor).Root"));
        }

        [Fact]
        public void NavigationAnswersAtTheDriveRoot()
        {
            // The root lists the two containers, and "Set-Location .." from Connections returns to
            // the root path.
            Assert.Equal(new[] { "XDHyp:\\", "Connections", "HostingUnits", "XDHyp:\\" },
                Strings("Set-Location XDHyp:\\; (Get-Location).Path; (Get-ChildItem).PSChildName; Set-Location Connections; Set-Location ..; (Get-Location).Path"));
        }

        [Fact]
        public void TestPathKnowsTheTwoContainersInEitherSeparator()
        {
            // Either separator is accepted, and a name other than the two containers, such as
            // Machines, is not found.
            Assert.Equal(new[] { "True", "True", "True", "False" },
                Strings("Test-Path XDHyp:\\; Test-Path XDHyp:\\Connections; Test-Path XDHyp:/HostingUnits; Test-Path XDHyp:\\Machines"));
        }

        [Fact]
        public void PathsAreJoinedAndSplitByTheProvider()
        {
            Assert.Equal(new[] { "XDHyp:\\Connections\\Conn1", "XDHyp:\\Connections", "Conn1" },
                Strings("Join-Path XDHyp:\\Connections Conn1; Split-Path XDHyp:\\Connections\\Conn1 -Parent; Split-Path XDHyp:\\Connections\\Conn1 -Leaf"));
        }

        [Fact]
        public void ItemsUnderAContainerComeFromTheService()
        {
            // Listing a container goes to the service, so with none reachable it ends in a
            // communication error.
            var error = Module.Fail("Get-ChildItem XDHyp:\\Connections");

            Assert.StartsWith("Obrotro.XDPowerShell.Status.CommunicationError,", error.FullyQualifiedErrorId);
        }

        [Fact]
        public void NewItemRefusesAnInvalidNameBeforeCallingTheService()
        {
            // The ";" in the name is refused as InputNameInvalid rather than ending in a
            // communication error, so the name check runs before the service is called.
            var error = Module.Fail("New-Item 'XDHyp:\\Connections\\bad;name' -ConnectionType XenServer -HypervisorAddress http://hv1 -UserName u -Password p");

            Assert.StartsWith("Obrotro.XDPowerShell.HostStatus.InputNameInvalid,", error.FullyQualifiedErrorId);
            Assert.Equal("One or more object names specified are not valid.", error.Exception.Message);
        }

        [Fact]
        public void SetHypAdminConnectionPointsTheDriveAtTheGivenAddress()
        {
            // The drive object carries the address as given and reports WSHttp as its binding.
            Assert.Equal(new[] { "ddc1:8080", "WSHttp" },
                Strings("Set-HypAdminConnection -AdminAddress ddc1:8080; $d = Get-PSDrive XDHyp; $d.AdminAddress; $d.AdminBinding"));
            // After a non-numeric port is set, the error caught from Get-ChildItem is the only
            // output, and it reports the bad port.
            var error = Module.Run("Set-HypAdminConnection -AdminAddress ddc1:http; try { Get-ChildItem XDHyp:\\HostingUnits -ErrorAction Stop } catch { $_ }")
                .Single().BaseObject as System.Management.Automation.ErrorRecord;
            Assert.Equal("The port number is not valid, or the port was not specified.", error.Exception.Message);
        }
    }
}
