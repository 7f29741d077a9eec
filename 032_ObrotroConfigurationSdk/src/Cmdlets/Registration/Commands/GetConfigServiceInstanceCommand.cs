
/*
 * Fetches every service instance the service reports and writes each one to the pipeline
 * separately when the call succeeds; on failure nothing is written and only the ReturnRecord
 * reports the outcome.
 */
using System.Management.Automation;

namespace Obrotro.Configuration.Sdk.Cmdlets.Registration.Commands
{
    /// <summary>
    /// Gets the service instances registered with the XenDesktop service
    /// </summary>
    [Cmdlet("Get", "ConfigServiceInstance", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof (ServiceInstance))]
    public class GetConfigServiceInstanceCommand : WcfCmdletBase
    {
        protected override ReturnRecord Process()
        {
            ServiceInstance[] serviceInstances;
            var returnRecord = Proxy.GetServiceInstances(out serviceInstances);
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
