using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.DataStore.Commands
{
    /// <summary>
    /// Powershell cmdlet for fetching data store information.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "LogDataStore")]
    [OutputType(typeof(DataStoreConfiguration))]
    public class GetLogDataStoreCommand : WcfCmdletBase
    {
        /// <summary>
        /// Processes this instance.
        /// </summary>
        /// <returns>
        /// The result of the operation
        /// </returns>
        protected override ReturnRecord Process()
        {
            DataStoreConfiguration[] dataStoreRecords;
            // The records are written only on success. On failure the array is not enumerated, and
            // the return record carries the error.
            var returnValue = Proxy.GetDataStore(out dataStoreRecords);
            if (returnValue.IsSuccess)
            {
                // Each data store is written separately, so the pipeline receives individual
                // DataStoreConfiguration objects, not one array.
                foreach (var DataStoreRecord in dataStoreRecords)
                {
                    WriteObject(DataStoreRecord);
                }
            }

            return returnValue;
        }
    }
}
