using System.Management.Automation;
using Obrotro.ConfigurationLogging.Sdk.Utility;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Registration.Commands
{
    /// <summary>
    /// Cmdlet to get service instances
    /// </summary>
    [OutputType(typeof(ServiceInstance))]
    [Cmdlet(VerbsCommon.Get, "LogServiceInstance", DefaultParameterSetName = "AllScripts")]
    public class GetLogServiceInstanceCommand : WcfCmdletBase
    {
        /// <summary>
        /// Process the command and get service instances
        /// </summary>
        /// <returns> Return record indicating the success or failure of cmdlet</returns>
        protected override ReturnRecord Process()
        {
            ServiceInstance[] serviceInstances;
            // The array is read only on success, because on failure it may be left unset.
            ReturnRecord returnRecord = Proxy.GetServiceInstances(out serviceInstances);
            if (returnRecord.IsSuccess)
            {
                // Instances are written one at a time so the pipeline receives separate objects
                // rather than a single array.
                foreach (ServiceInstance si in serviceInstances)
                {
                    WriteObject(si);
                }
            }

            return returnRecord;
        }
    }
}
