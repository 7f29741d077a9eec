namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.Management.Commands
{
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>Cmdlet to retrieve the current status of the service.</summary>
    [Cmdlet(VerbsCommon.Get, "AdminServiceStatus")]
    [OutputType(typeof(ServiceStatus))]
    public class GetAdminServiceStatusCommand : WcfCmdletBase
    {
        /// <summary>Called to get service status.</summary>
        /// <returns> The ReturnRecord containing results of the operation.</returns>
        protected override ReturnRecord Process()
        {
            ServiceStatus status;
            System.Collections.Generic.Dictionary<string, string> statusDetails;

            // The out values are only read when the call succeeds, since they may not be filled
            // otherwise.
            var result = Proxy.GetServiceStatus(out status, out statusDetails);
            if (result.IsSuccess)
            {
                // The enum status is written as text together with the detail dictionary, so
                // callers see a string rather than ServiceStatus.
                WriteObject(new Obrotro.Fma.Sdk.Utilities.Service.ServiceStatusInfo(status.ToString(), statusDetails));
            }

            return result;
        }
    }
}
