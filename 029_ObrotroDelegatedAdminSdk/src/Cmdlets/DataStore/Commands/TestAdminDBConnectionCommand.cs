namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.DataStore.Commands
{
    using Obrotro.DelegatedAdmin.Sdk.Utility;
    using Obrotro.Fma.Sdk.Utilities.Service;
    using System.Management.Automation;

    /// <summary>Tests the DataBase connection.</summary>
    [Cmdlet(VerbsDiagnostic.Test, "AdminDBConnection", DefaultParameterSetName = "DB Connections")]
    [OutputType(typeof(ServiceStatus))]
    public class TestAdminDBConnectionCommand : LoggingCmdletBase
    {
        /// <summary>Gets or sets the DBConnection string to be tested.
        /// Returned by Get-AdminDBConnection.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string DBConnection { get; set; }

        /// <summary>Called to test the Database Connection string.</summary>
        /// <returns> The ReturnRecord containing results of the operation.</returns>
        protected override ReturnRecord Process()
        {
            ServiceStatus status;
            System.Collections.Generic.Dictionary<string, string> statusDetails;

            // Unlike Set-AdminDBConnection, no logging id is passed, so testing a connection is
            // not recorded as a logged change.
            var result = Proxy.TestDBConnection(out status, out statusDetails, this.DBConnection, null);
            if (result.IsSuccess)
            {
                // The status and its details describe the tested string; nothing is written when
                // the call fails.
                WriteObject(new ServiceStatusInfo(status.ToString(), statusDetails));
            }

            return result;
        }
    }
}
