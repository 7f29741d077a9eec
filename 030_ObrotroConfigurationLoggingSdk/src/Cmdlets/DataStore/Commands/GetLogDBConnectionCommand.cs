using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.DataStore.Commands
{
    /// <summary>
    /// Powershell cmdlet to retreive current log database connection.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "LogDBConnection", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof(string))]
    public class GetLogDBConnectionCommand : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the name of the data store.
        /// </summary>
        /// <value>The name of the data store.</value>
        [Parameter(Position = 1)]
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
            string dbConnection;
            // A null DataStore is passed through as it stands, and the service decides which data
            // store that means. Output is produced only when the call succeeds.
            var returnVal = Proxy.GetDBConnection(out dbConnection, DataStore);
            if (returnVal.IsSuccess)
            {
                // Writes the raw connection string as a single string object.
                WriteObject(dbConnection);
            }

            return returnVal;
        }
    }
}
