/*
 * Cmdlet that asks the service to refresh a hypervisor connection. ConnectionBasedCmdlet supplies
 * the connection to PerformWork, and the optional logging id is passed along with it.
 */
namespace Obrotro.HostingUnitService.Sdk.Commands
{
    using System;
    using System.Management.Automation;
    using System.Security;
    using Obrotro.Host.Sdk;
    using Obrotro.Host.Sdk.Cmdlets;
    
    [Cmdlet(VerbsData.Update, "HypHypervisorConnection")]
    [OutputType(typeof(void))]
    public class UpdateHypHypervisorConnectionCommand : ConnectionBasedCmdlet
    {
        /// <summary>
        /// Left null when not supplied, and passed to the service as null.
        /// </summary>
        [Parameter(Mandatory = false)]
        public Guid? LoggingId
        {
            get;
            set;
        }

        protected override ReturnRecord PerformWork(HypervisorConnection hypervisorConnection, SecureString password)
        {
            ReturnRecord record = Proxy.RefreshHypervisorConnectionForConnection(hypervisorConnection, LoggingId);
            return record;
        }
    }
}
