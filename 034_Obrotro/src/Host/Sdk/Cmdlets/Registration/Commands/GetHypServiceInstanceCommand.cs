
/*
 * Cmdlet that fetches all registered service instances through the proxy. When the call succeeds,
 * it writes each instance to the pipeline one at a time rather than as one array.
 */
using System.Management.Automation;

namespace Obrotro.Host.Sdk.Cmdlets.Registration.Commands
{
    /// <summary>
    /// Gets the service instances registered with the Host service
    /// </summary>
    [Cmdlet("Get", "HypServiceInstance", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof (ServiceInstance))]
    public class GetHypServiceInstanceCommand : WcfCmdletBase
    {
        protected override ReturnRecord Process()
        {
            ServiceInstance[] serviceInstances;
            var returnRecord = Proxy.GetServiceInstances(out serviceInstances);
            // On failure the out array is not read, so nothing is written.
            if (returnRecord.IsSuccess)
            {
                foreach (var serviceInstance in serviceInstances)
                {
                    WriteObject(serviceInstance);
                }
            }
            return returnRecord;
        }
    }
}
