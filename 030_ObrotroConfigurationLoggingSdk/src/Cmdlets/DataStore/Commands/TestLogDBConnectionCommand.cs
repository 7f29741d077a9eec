using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.Fma.Sdk.Utilities.Service;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.DataStore.Commands
{
    /// <summary>
    /// Command to test the log database connection.
    /// </summary>
    [Cmdlet(VerbsDiagnostic.Test, "LogDBConnection", DefaultParameterSetName = "DB Connections")]
    [OutputType(typeof(ServiceStatus))]
    public class TestLogDBConnectionCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the DB connection string.
        /// </summary>
        /// <value>The DB connection string.</value>
        [Parameter(Mandatory = true, Position = 1)]
        [ValidateNotNullOrEmpty]
        public string DBConnection { get; set; }

        /// <summary>
        /// Gets or sets the name of the data store.
        /// </summary>
        /// <value>The name of the data store.</value>
        [Parameter(Position = 2)]
        [AllowNull]
        public string DataStore { get; set; }
       
        /// <summary>
        /// Processes this instance.
        /// </summary>
        /// <returns>
        /// The result of the operation
        /// </returns>
        protected override ReturnRecord Process()
        {
            ServiceStatus status;
            Dictionary<string, string> errorData;

            // No LoggingId is sent, so this call only tests the connection and does not apply it.
            // The connection string must be non-empty because of ValidateNotNullOrEmpty.
            var returnVal = Proxy.TestDBConnection(out status, out errorData, DBConnection, DataStore);
            if (returnVal.IsSuccess)
            {
                // Output uses the same shape as Set-LogDBConnection. It is written only when the
                // call succeeds, and any error data comes from the service.
                WriteObject(new ServiceStatusInfo(status.ToString(), errorData));
            }

            return returnVal;
        }
    }
}
