/*
 * Implements Set-HypAdminConnection, which points hypervisor drives at the given admin address
 * with the WSHttp binding. Without a session state it changes nothing.
 */
namespace Obrotro.HostingUnitService.Sdk.Commands
{
    using Obrotro.Host.Sdk.Utility;
    using System;
    using System.Management.Automation;

    [OutputType(new Type[] { typeof(void) }), Cmdlet("Set", "HypAdminConnection")]
    public class SetHypAdminConnectionCommand : PSCmdlet
    {
        [Parameter]
        public string AdminAddress { get; set; }

        protected override void ProcessRecord()
        {
            if (base.SessionState != null)
            {
                PSDriveInfo drive = base.CurrentProviderLocation("Obrotro.Hypervisor").Drive;
                HypervisorDriveInfo currentDrive = drive as HypervisorDriveInfo;
                // The drive at the current provider location is updated first, if it is a
                // HypervisorDriveInfo.
                if (currentDrive != null)
                {
                    currentDrive.AdminAddress = this.AdminAddress;
                    currentDrive.AdminBinding = SdkBinding.WSHttp;
                }
                // The loop then visits every drive of that drive's provider and skips any that is
                // not a HypervisorDriveInfo. When AdminAddress is omitted, null is stored.
                foreach (PSDriveInfo providerDrive in drive.Provider.Drives)
                {
                    HypervisorDriveInfo hypervisorDrive = providerDrive as HypervisorDriveInfo;
                    if (hypervisorDrive != null)
                    {
                        hypervisorDrive.AdminAddress = this.AdminAddress;
                        hypervisorDrive.AdminBinding = SdkBinding.WSHttp;
                    }
                }
            }
        }
    }
}
