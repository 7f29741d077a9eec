using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.DataStore.Commands
{
    /// <summary>
    /// PowerShell cmdlet for resetting data store
    /// </summary>
    [Cmdlet(VerbsCommon.Reset, "LogDataStore")]
    [OutputType(typeof(ServiceStatus))]
    public class ResetLogDataStoreCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the name of the data store.
        /// </summary>
        /// <value>The name of the data store.</value>
        [Parameter(Mandatory = true, Position = 1)]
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
            // DataStore is mandatory but allows null, so a caller must pass it and may pass $null
            // explicitly. LoggingId comes from the logging base class and is sent with the reset.
            var returnVal = Proxy.ResetDataStore(out status, DataStore, LoggingId);
            if (returnVal.IsSuccess)
            {
                // The resulting service status is written only when the reset succeeded.
                WriteObject(status);
            }

            return returnVal;
        }
    }
}
