/*
 * Smoke tests for the delegated administration module, one per cmdlet group, in the same pattern
 * as the other modules. A valid command must reach the admin connection, recognised by the exact
 * message the module gives when it finds no administration service. A near miss must fail binding
 * or validation with the expected error id. The last test also checks that admin addresses with
 * bad ports are refused with a communication error before any connection.
 */
using System.Linq;
using System.Management.Automation;
using Xunit;

namespace Obrotro.DelegatedAdmin.Sdk.Tests
{
    /// <summary>
    /// One test per cmdlet group: the call reaches the admin connection, whose Windows message-security
    /// binding the .NET WCF client refuses here, and a harmless mistake gets the cmdlet's own validation error.
    /// </summary>
    public class CmdletGroupTests
    {
        private static void AssertReachesConnection(string command)
        {
            // The test uses equality, not a prefix match, so any added text in this message would
            // break every group test.
            Assert.Equal("Cannot find a valid administration service.", Module.AssertReachesConnection(command).Exception.Message);
        }

        [Fact]
        public void ImportListsTheCmdletsOfEveryGroup()
        {
            var names = Module.Run("(Get-Command -Module Obrotro.DelegatedAdmin.Sdk).Name").Select(o => o.ToString()).ToArray();

            // There are 45 exported commands, and the count must follow any cmdlet added or
            // removed.
            Assert.Equal(45, names.Length);
            Assert.Contains("New-AdminAdministrator", names);
            Assert.Contains("Reset-AdminServiceGroupMembership", names);
            Assert.Contains("Set-AdminScopeMetadata", names);
        }

        [Fact]
        public void Administrators()
        {
            AssertReachesConnection("New-AdminAdministrator -Sid S-1-5-21-1-2-3-500 -Enabled $true");
            AssertReachesConnection("Get-AdminAdministrator -Name 'DOMAIN\\user'");
            // An empty name is refused by the empty-string rule before the cmdlet runs.
            Module.AssertRefused("New-AdminAdministrator -Name ''", "ParameterArgumentValidationErrorEmptyStringNotAllowed");
        }

        [Fact]
        public void Roles()
        {
            AssertReachesConnection("Rename-AdminRole -Name Old -NewName New");
            // A colon in the new name fails validation.
            Module.AssertRefused("Rename-AdminRole -Name Old -NewName 'a:b'", "ParameterArgumentValidationError");
            // An id that is not a guid fails conversion.
            Module.AssertRefused("Remove-AdminRole -Id not-a-guid", "CannotConvertArgumentNoMessage");
        }

        [Fact]
        public void Scopes()
        {
            AssertReachesConnection("Set-AdminScope -Name Sales -Description 'Sales machines'");
            // A 65-character name is too long and fails validation.
            Module.AssertRefused("New-AdminScope -Name ('x' * 65)", "ParameterArgumentValidationError");
        }

        [Fact]
        public void Rights()
        {
            AssertReachesConnection("Add-AdminRight -Scope Sales -Role Helpdesk -Administrator 'DOMAIN\\user'");
            // Without an administrator, removing a right leaves a mandatory parameter unbound.
            Module.AssertRefused("Remove-AdminRight -Scope Sales -Role Helpdesk", "MissingMandatoryParameter");
        }

        [Fact]
        public void Permissions()
        {
            AssertReachesConnection("Add-AdminPermission -Role Helpdesk -Permission Admin_Read");
            AssertReachesConnection("Get-AdminPermissionGroup");
            // -All and -Permission belong to different parameter sets.
            Module.AssertRefused("Remove-AdminPermission -Role Helpdesk -All -Permission Admin_Read", "AmbiguousParameterSet");
        }

        [Fact]
        public void EffectiveAdministratorAndAccess()
        {
            AssertReachesConnection("Get-AdminEffectiveAdministrator -Name 'DOMAIN\\user'");
            AssertReachesConnection("Test-AdminAccess -Operation Admin_Read");
            AssertReachesConnection("Get-AdminEffectiveRight");
            // An explicit null name is stopped by the null check, before any lookup.
            Module.AssertRefused("Get-AdminEffectiveAdministrator -Name $null", "ParameterArgumentValidationErrorNullNotAllowed");
        }

        [Fact]
        public void RoleConfiguration()
        {
            AssertReachesConnection("Import-AdminRoleConfiguration -Content '<RoleConfiguration/>' -Force");
            AssertReachesConnection("Get-AdminRoleConfiguration -Locale en");
            // Path and Content are alternatives, so giving both is ambiguous.
            Module.AssertRefused("Import-AdminRoleConfiguration -Path a.xml -Content '<x/>'", "AmbiguousParameterSet");
        }

        [Fact]
        public void ServiceAndDatabase()
        {
            AssertReachesConnection("Get-AdminServiceStatus");
            AssertReachesConnection("Get-AdminDBVersionChangeScript -DatabaseName Site -TargetVersion 7.1");
            // An empty connection string fails validation, and so does a semicolon in a group
            // name.
            Module.AssertRefused("Test-AdminDBConnection -DBConnection ''", "ParameterArgumentValidationError");
            Module.AssertRefused("Get-AdminDBSchema -ServiceGroupName 'a;b'", "ParameterArgumentValidationError");
        }

        [Fact]
        public void ServiceInstances()
        {
            AssertReachesConnection("Get-AdminServiceInstance");
            // A custom object with every instance property of the expected type converts when
            // piped and binds by pipeline.
            AssertReachesConnection("[pscustomobject]@{ Address = 'http://h/a'; ServiceGroupUid = [guid]::NewGuid(); ServiceGroupName = 'G'; "
                + "ServiceType = 'Admin'; Binding = 'wcf'; Version = 1; InterfaceType = 'SDK'; ServiceAccount = 'DOMAIN\\h$' } | Reset-AdminServiceGroupMembership");
            // A misspelt property leaves an object that is no ServiceInstance.
            Module.AssertRefused("Reset-AdminServiceGroupMembership -ConfigServiceInstance ([pscustomobject]@{ Adress = 'http://h/a' })", "CannotConvertArgumentNoMessage");
        }

        [Fact]
        public void Metadata()
        {
            AssertReachesConnection("Set-AdminRoleMetadata -RoleName Helpdesk -Name Owner -Value Ops");
            // An empty metadata value is accepted.
            AssertReachesConnection("Set-AdminScopeMetadata -ScopeName Sales -Name Owner -Value ''");
            AssertReachesConnection("Remove-AdminScopeMetadata -ScopeName Sales -Map @{ Owner = 'Ops' }");
            // An equals sign in a metadata name fails validation.
            Module.AssertRefused("Set-AdminAdministratorMetadata -AdministratorSid S-1-5-21-1 -Name 'bad=key' -Value v", "ParameterArgumentValidationError");
        }

        [Fact]
        public void AdminAddressWithABadPortIsRefusedBeforeConnecting()
        {
            // The addresses have a word as the port, a port far out of range, and a bracketed IPv6
            // host with an empty port.
            foreach (var address in new[] { "host:http", "host:99999999999", "[fe80::1]:" })
            {
                var error = Module.Fail("Get-AdminRole -AdminAddress '" + address + "'");
                // The id starts with the communication error status, and more text follows the
                // comma.
                Assert.StartsWith("Obrotro.XDPowerShell.Status.CommunicationError,", error.FullyQualifiedErrorId);
                // The whole address is quoted back in the message.
                Assert.Equal("Invalid port number " + address + " specified", error.Exception.Message);
            }

            // A bracketed IPv6 address without a port has several colons and is taken whole, with the default port.
            AssertReachesConnection("Get-AdminRole -AdminAddress '[fe80::1]'");
        }
    }
}
