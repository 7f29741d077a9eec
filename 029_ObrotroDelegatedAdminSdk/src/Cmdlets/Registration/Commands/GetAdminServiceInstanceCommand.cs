namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.Registration.Commands
{
    using System.Linq;
    using System.Management.Automation;

    /// <summary>Cmdlet to retrieve the trusted service connection points configured on the site.</summary>
    [Cmdlet(VerbsCommon.Get, "AdminServiceInstance", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof(Obrotro.DelegatedAdmin.Sdk.ServiceInstance))]
    public class GetAdminServiceInstanceCommand : Obrotro.DelegatedAdmin.Sdk.Cmdlets.WcfCmdletBase
    {
        /// <summary>Called at the end of the cmdlet to perform the work.</summary>
        /// <returns> The return record from the operation.</returns>
        protected override ReturnRecord Process()
        {
            Obrotro.DelegatedAdmin.Sdk.ServiceInstance[] serviceInstances;
            // The array is read only on success, so a failed call writes nothing.
            var result = Proxy.GetServiceInstances(out serviceInstances);
            if (result.IsSuccess)
            {
                foreach (var serviceInstance in serviceInstances)
                {
                    // Instances are written one by one so they stream down the pipeline
                    // individually.
                    this.WriteObject(serviceInstance);
                }
            }

            return result;
        }
    }
}
