using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.Fma.Sdk.Utilities.Service;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.DataStore.Commands
{
    /// <summary>
    /// Command to set the log database connection to configure the Logging Database.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "LogDBConnection", DefaultParameterSetName = "DB Connections")]
    [OutputType(typeof(ServiceStatus))]
    public class SetLogDBConnectionCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the DB connection string.
        /// </summary>
        /// <value>The DB connection string.</value>
        [Parameter(Mandatory = true, Position = 1)]
        [AllowNull]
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

            // DBConnection is mandatory but accepts null, unlike Test-LogDBConnection, which
            // rejects null and empty strings. LoggingId ties the change to the logging base
            // class's operation.
            var returnVal = Proxy.SetDBConnection(out status, out errorData, DBConnection, DataStore, LoggingId);
            if (returnVal.IsSuccess)
            {
                // The status enum is turned into text and paired with the service's error data, so
                // the caller can see why the service is not running.
                WriteObject(new ServiceStatusInfo(status.ToString(), errorData));
            }

            return returnVal;
        }        
    }
}
