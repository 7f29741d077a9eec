/*
 * Tests for the Configuration SDK module. One test checks the number of commands it exports and a
 * few sample names. Each other test covers one cmdlet group in two ways. Well-formed calls must
 * fail at the admin connection with the destination-controller-name message. Calls with one
 * deliberate mistake go to Module.AssertRefused with the error id PowerShell or the cmdlet should
 * raise before any connection.
 */
using System.Linq;
using Xunit;

namespace Obrotro.Configuration.Sdk.Tests
{
    /// <summary>
    /// One test per cmdlet group: the call reaches the admin connection, whose Windows message-security
    /// binding the .NET WCF client refuses here, and a harmless mistake gets the cmdlet's own validation error.
    /// </summary>
    public class CmdletGroupTests
    {
        /// <summary>
        /// This is PowerShell source text, not an object: each command that splices it in builds a
        /// fresh pscustomobject with a new ServiceGroupUid. The C# '\\' becomes one backslash, and
        /// the single quotes keep host$ from being expanded as a variable.
        /// </summary>
        private const string Instance = "[pscustomobject]@{Address='http://127.0.0.1:1/x'; ServiceGroupUid=[guid]::NewGuid(); ServiceGroupName='g'; "
            + "ServiceType='Config'; Binding='wcf_HTTP_kerb'; Version=1; InterfaceType='SDK'; ServiceAccount='DOMAIN\\host$'}";

        /// <summary>
        /// StartsWith accepts any text after the prefix, so only the opening of the connection
        /// message is fixed.
        /// </summary>
        internal static void AssertReachesConnection(string command)
        {
            Assert.StartsWith("The supplied destination controller name is not valid", Module.AssertReachesConnection(command).Exception.Message);
        }

        [Fact]
        public void ImportListsTheCmdletsOfEveryGroup()
        {
            // Reading .Name on the command list gives one entry per exported command, each turned
            // into a string for the checks.
            var names = Module.Run("(Get-Command -Module Obrotro.Configuration.Sdk).Name").Select(o => o.ToString()).ToArray();

            // The exact count fails whenever a cmdlet is added or removed; the Contains checks pin
            // one name from several groups.
            Assert.Equal(37, names.Length);
            Assert.Contains("Unregister-ConfigRegisteredServiceInstance", names);
            Assert.Contains("Test-ConfigServiceInstanceAvailability", names);
            Assert.Contains("Import-ConfigFeatureTable", names);
        }

        [Fact]
        public void Site()
        {
            AssertReachesConnection("Get-ConfigSite");
            AssertReachesConnection("Set-ConfigSiteMetadata -Name Owner -Value Ops");
            // Each refused call breaks one rule: here a '<' in the site name, and next a name
            // built by PowerShell string repetition to 65 characters.
            Module.AssertRefused("Set-ConfigSite -SiteName 'a<b'", "ParameterArgumentValidationError");
            Module.AssertRefused("Remove-ConfigSiteMetadata -Name ('x' * 65)", "ParameterArgumentValidationError");
        }

        [Fact]
        public void Products()
        {
            AssertReachesConnection("Get-ConfigProductEdition -ProductCode XDT");
            AssertReachesConnection("Import-ConfigFeatureTable -Content '<FeatureTable/>'");
            Module.AssertRefused("Get-ConfigLicensingModel -ProductCode ''", "ParameterArgumentValidationError");
            // -Path and -Content together fit no single parameter set, so PowerShell cannot choose
            // one and raises AmbiguousParameterSet.
            Module.AssertRefused("Import-ConfigFeatureTable -Path x -Content y", "AmbiguousParameterSet");
        }

        [Fact]
        public void RegisteredServiceInstances()
        {
            AssertReachesConnection("Register-ConfigServiceInstance -ServiceInstance (" + Instance + ")");
            AssertReachesConnection("Get-ConfigRegisteredServiceInstance -ServiceType Config");
            AssertReachesConnection("Unregister-ConfigRegisteredServiceInstance -ServiceInstanceUid ([guid]::NewGuid())");
            AssertReachesConnection("Test-ConfigServiceInstanceAvailability -ServiceInstance (" + Instance + ")");
            // "x" cannot be converted to the Guid the parameter takes, so binding fails with
            // CannotConvertArgumentNoMessage.
            Module.AssertRefused("Set-ConfigRegisteredServiceInstance -ServiceInstanceUid x -Address a", "CannotConvertArgumentNoMessage");
            // Every other parameter has a value, so the expected error is an argument validation
            // failure rather than a missing mandatory parameter.
            Module.AssertRefused("Register-ConfigServiceInstance -ServiceGroupUid ([guid]::NewGuid()) -ServiceGroupName g -ServiceType t -Address a "
                + "-Binding b -Version 0 -ServiceAccount x -InterfaceType i", "ParameterArgumentValidationError");
            // The '=' in the metadata name is the character meant to fail validation.
            Module.AssertRefused("Add-ConfigRegisteredServiceInstanceMetadata -ServiceInstanceUid ([guid]::NewGuid()) -Name 'a=b' -Value v", "ParameterArgumentValidationError");
        }

        [Fact]
        public void ServiceGroups()
        {
            AssertReachesConnection("Get-ConfigServiceGroup");
            AssertReachesConnection("Set-ConfigServiceGroupMetadata -ServiceGroupUid ([guid]::NewGuid()) -Map @{Owner='Ops'}");
            // "zz" is not a GUID, so it fails type conversion rather than validation.
            Module.AssertRefused("Remove-ConfigServiceGroup -ServiceGroupUid zz", "CannotConvertArgumentNoMessage");
            Module.AssertRefused("Add-ConfigServiceGroupMetadata -ServiceGroupUid ([guid]::NewGuid()) -Name 'a|b' -Value v", "ParameterArgumentValidationError");
        }

        [Fact]
        public void DataStore()
        {
            AssertReachesConnection("Set-ConfigDBConnection -DBConnection 'Server=db;Database=Site'");
            AssertReachesConnection("Get-ConfigDBSchema -DatabaseName Site");
            Module.AssertRefused("Test-ConfigDBConnection -DBConnection ''", "ParameterArgumentValidationError");
            // "Bogus" is not one of the values -ScriptType accepts, so conversion fails.
            Module.AssertRefused("Get-ConfigDBSchema -ScriptType Bogus", "CannotConvertArgumentNoMessage");
        }

        [Fact]
        public void Service()
        {
            AssertReachesConnection("Get-ConfigServiceStatus");
            AssertReachesConnection("Remove-ConfigServiceMetadata -ServiceHostId ([guid]::NewGuid()) -Name Owner");
            Module.AssertRefused("Set-ConfigServiceMetadata -ServiceHostId ([guid]::NewGuid()) -Name 'a*' -Value v", "ParameterArgumentValidationError");
        }

        [Fact]
        public void ServiceInstances()
        {
            AssertReachesConnection("Get-ConfigServiceInstance");
            AssertReachesConnection("Reset-ConfigServiceGroupMembership -ConfigServiceInstance (" + Instance + ")");
            // A plain string cannot be converted to the service-instance type, unlike the
            // pscustomobject form used just above.
            Module.AssertRefused("Reset-ConfigServiceGroupMembership -ConfigServiceInstance 'text'", "CannotConvertArgumentNoMessage");
        }
    }
}
