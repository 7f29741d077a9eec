using System.Collections.Generic;

using System.Management.Automation;
using Obrotro.ConfigurationLogging.Sdk.Utility;
using Obrotro.Fma.Sdk.Utilities.Service;
namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Management.Commands
{
    /// <summary>
    /// Cmdlet to get service status for the Configuration Logging Service
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "LogServiceStatus")]
    [OutputType(typeof(ServiceStatus))]
    public class GetLogServiceStatusCommand : WcfCmdletBase
    {
        /// <summary>
        /// Process the command and perform service status related operation
        /// </summary>
        /// <returns> Return record indicating the success or failure of cmdlet</returns>
        protected override ReturnRecord Process()
        {
            // The status enum goes out as its name string, so callers compare text and not the
            // numeric value.
            ServiceStatus serviceStatus;
            Dictionary<string, string> serviceDetails;
            ReturnRecord returnRecord = Proxy.GetServiceStatus(out serviceStatus, out serviceDetails);
            // On failure nothing is written, and the caller only gets the return record.
            if (returnRecord.IsSuccess)
            {
                WriteObject(new ServiceStatusInfo(serviceStatus.ToString(), serviceDetails));
            }

            return returnRecord;
        }
    }
}
