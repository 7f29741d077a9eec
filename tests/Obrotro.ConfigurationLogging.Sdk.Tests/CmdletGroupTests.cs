/*
 * Smoke tests for the configuration logging module, one per cmdlet group. A valid command must get
 * as far as the admin connection, which is recognised by the start of the connection error's
 * message. A slightly wrong argument must be stopped by parameter binding or validation, which is
 * checked by error id. Module supplies the runspace helpers, and the local AssertReachesConnection
 * narrows its result to this module's connection message.
 */
using System.Linq;
using Xunit;

namespace Obrotro.ConfigurationLogging.Sdk.Tests
{
    /// <summary>
    /// One test per cmdlet group: the call reaches the admin connection, whose Windows message-security
    /// binding the .NET WCF client refuses here, and a harmless mistake gets the cmdlet's own validation error.
    /// </summary>
    public class CmdletGroupTests
    {
        /// <summary>
        /// The match is by prefix only, so text after the fixed sentence in the message does not
        /// matter.
        /// </summary>
        private static void AssertReachesConnection(string command)
        {
            Assert.StartsWith("The Admin Server specified was not recognized.", Module.AssertReachesConnection(command).Exception.Message);
        }

        [Fact]
        public void ImportListsTheCmdletsOfEveryGroup()
        {
            // The count covers every exported command, so adding or removing a cmdlet means
            // changing the 27.
            var names = Module.Run("(Get-Command -Module Obrotro.ConfigurationLogging.Sdk).Name").Select(o => o.ToString()).ToArray();

            Assert.Equal(27, names.Length);
            Assert.Contains("Start-LogHighLevelOperation", names);
            Assert.Contains("Export-LogReportHtml", names);
            Assert.Contains("Reset-LogServiceGroupMembership", names);
        }

        [Fact]
        public void LoggingOfOperations()
        {
            AssertReachesConnection("Start-LogHighLevelOperation -Text 'New catalog' -Source Studio -OperationType AdminActivity -Parameters @{ Name = 'c1' }");
            AssertReachesConnection("Stop-LogHighLevelOperation -HighLevelOperationId 5b1c -IsSuccessful $true");
            // The value Other is refused by argument conversion for the operation type, before any
            // connection is tried.
            Module.AssertRefused("Start-LogHighLevelOperation -Text 'New catalog' -Source Studio -OperationType Other", "CannotConvertArgumentNoMessage");
        }

        [Fact]
        public void GettingOperationsAndDetails()
        {
            AssertReachesConnection("Get-LogHighLevelOperation -Text 'New catalog' -IsSuccessful $true");
            AssertReachesConnection("Get-LogLowLevelOperation -HighLevelOperationId 9d6b0a3e-0c1e-4f57-9b1d-2a4c6f0e5b11");
            AssertReachesConnection("Get-LogSummary -IntervalSeconds 3600 -OperationType ConfigurationChange");
            // A negative interval fails parameter validation.
            Module.AssertRefused("Get-LogSummary -IntervalSeconds -1", "ParameterArgumentValidationError");
        }

        [Fact]
        public void ReportsAndDeletion()
        {
            AssertReachesConnection("Export-LogReportCsv -OutputFile report.csv");
            AssertReachesConnection("Export-LogReportHtml -OutputDirectory . -StartDateRange 2026-01-01");
            AssertReachesConnection("Remove-LogOperation -UserName 'DOMAIN\\dbadmin' -Password secret");
            // A user name together with a credential object matches no single parameter set.
            Module.AssertRefused("Remove-LogOperation -UserName dbadmin -DatabaseCredentials ([pscredential]::new('dbadmin', (ConvertTo-SecureString secret -AsPlainText -Force)))", "AmbiguousParameterSet");
        }

        [Fact]
        public void SiteAndLoggingState()
        {
            AssertReachesConnection("Get-LogSite");
            AssertReachesConnection("Set-LogSite -State Mandatory -Locale ja");
            // The locale xx fails validation, while ja is accepted above; Off cannot be converted
            // to a logging state.
            Module.AssertRefused("Set-LogSite -Locale xx", "ParameterArgumentValidationError");
            Module.AssertRefused("Set-LogSite -State Off", "CannotConvertArgumentNoMessage");
        }

        [Fact]
        public void DatabaseConnectionAndSchema()
        {
            AssertReachesConnection("Set-LogDBConnection -DBConnection 'Server=db;Initial Catalog=Logging'");
            AssertReachesConnection("Get-LogDBSchema -DatabaseName Logging -ScriptType Login -Sid S-1-5-20");
            AssertReachesConnection("Reset-LogDataStore -DataStore Logging");
            // A slash in a service group name fails validation.
            Module.AssertRefused("Get-LogDBSchema -ServiceGroupName 'a/b'", "ParameterArgumentValidationError");
        }

        [Fact]
        public void ServiceStatusAndInstances()
        {
            // A fully qualified host with a numeric port is accepted.
            AssertReachesConnection("Get-LogServiceStatus -AdminAddress controller.example:8080");
            AssertReachesConnection("Get-LogServiceInstance");
            // A port written as a word fails with the module's own port text, which is checked by
            // containment because the message holds more.
            var error = Module.Fail("Get-LogServiceStatus -AdminAddress controller:http");
            Assert.Contains("The Port number was invalid.", error.Exception.Message);
        }

        [Fact]
        public void Metadata()
        {
            AssertReachesConnection("Set-LogSiteMetadata -Name Owner -Value Ops");
            // Metadata may be given as one name and value or as a hashtable map, and both forms
            // reach the connection.
            AssertReachesConnection("Set-LogSiteMetadata -Map @{ Owner = 'Ops' }");
            AssertReachesConnection("Remove-LogSiteMetadata -Map @{ Owner = 'Ops' }");
            AssertReachesConnection("Remove-LogServiceMetadata -ServiceHostId 9d6b0a3e-0c1e-4f57-9b1d-2a4c6f0e5b11 -Name Owner");
            // A colon in a metadata name fails validation.
            Module.AssertRefused("Set-LogSiteMetadata -Name 'a:b' -Value Ops", "ParameterArgumentValidationError");
        }
    }
}
