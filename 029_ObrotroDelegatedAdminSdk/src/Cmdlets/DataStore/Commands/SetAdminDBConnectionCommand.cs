namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.DataStore.Commands
{
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Utility;
    using Obrotro.Fma.Sdk.Utilities.Service;

    /// <summary>Cmdlet to set the database connection string for the service.</summary>
    [Cmdlet(VerbsCommon.Set, "AdminDBConnection", DefaultParameterSetName = "DB Connections")]
    [OutputType(typeof(ServiceStatus))]
    public class SetAdminDBConnectionCommand : LoggingCmdletBase
    {
        /// <summary>Gets or sets the DBConnection string to be used for all processing.
        /// Returned by Get-AdminDBConnection.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true)]
        [AllowNull]
        public string DBConnection { get; set; }
        
        /// <summary>Called to set the Database Connection string.</summary>
        /// <returns> The ReturnRecord containing results of the operation.</returns>
        protected override ReturnRecord Process()
        {
            ServiceStatus status;
            System.Collections.Generic.Dictionary<string, string> statusDetails;

            // DBConnection is marked AllowNull, so a null string is passed through to the service
            // unchanged; the null argument after it is handed over as is.
            var result = Proxy.SetDBConnection(out status, out statusDetails, this.DBConnection, null, this.LoggingId);
            if (result.IsSuccess)
            {
                // Status is written only on success; on failure the returned record alone reports
                // the outcome to the base class.
                WriteObject(new ServiceStatusInfo(status.ToString(), statusDetails));
            }

            return result;
        }
    }
}
