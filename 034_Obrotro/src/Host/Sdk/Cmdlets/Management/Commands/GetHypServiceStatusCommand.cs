/*
 * Cmdlet that fetches the service's status and extra details through the proxy. Only when the call
 * succeeds does it write one status object holding the status text and those details.
 */
using System.Collections.Generic;
using System.Management.Automation;

namespace Obrotro.Host.Sdk.Cmdlets.Management.Commands
{
    /// <summary>
    /// Gets the status of the Service
    /// </summary>
    [Cmdlet("Get", "HypServiceStatus")]
    [OutputType(typeof (ServiceStatus))]
    public class GetHypServiceStatusCommand : WcfCmdletBase
    {
        protected override ReturnRecord Process()
        {
            ServiceStatus statusResult;
            Dictionary<string, string> additionalInfo;
            var returnRecord = Proxy.GetServiceStatus(out statusResult, out additionalInfo);
            // On failure the out values are not read, and the record alone is returned.
            if (returnRecord.IsSuccess)
            {
                WriteObject(new Fma.Sdk.Utilities.Service.ServiceStatusInfo(statusResult.ToString(), additionalInfo));
            }
            return returnRecord;
        }
    }
}
