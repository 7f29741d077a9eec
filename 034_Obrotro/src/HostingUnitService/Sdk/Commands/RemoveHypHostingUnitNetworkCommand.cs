/*
 * Implements Remove-HypHostingUnitNetwork, which removes a network path from a hosting unit
 * through the service proxy. Process classifies the network path against the hypervisor drive
 * root, stores the resulting container type, and then defers to base.Process. The ById and ByName
 * overrides read that stored type, so they depend on Process having run first on the same
 * instance.
 */
namespace Obrotro.HostingUnitService.Sdk.Commands
{
    using Obrotro.Host.Sdk;
    using Obrotro.Host.Sdk.Cmdlets;
    using System;
    using System.Management.Automation;

    [OutputType(new Type[] { typeof(HostingUnit) }), Cmdlet("Remove", "HypHostingUnitNetwork")]
    public class RemoveHypHostingUnitNetworkCommand : ModifyHostingUnitCmdletBase
    {
        // Set in Process. Only the question of whether it equals Connections reaches the proxy.
        private HostingUnitServiceSdkHelper.PathContainerType storagePathContainerType;

        // PSObjectToNetworkPath lets a piped hypervisor object bind as its FullPath string.
        // ValidateNotNull then rejects a null value.
        [PSObjectToNetworkPath, Parameter(Position=1, Mandatory=true, ValueFromPipeline=true), ValidateNotNull]
        public string NetworkPath { get; set; }

        // Maps the base class's resource path onto NetworkPath, so base-class reads and writes go
        // to the bound parameter.
        protected override string ResourcePath
        {
            get
            {
                return this.NetworkPath;
            }
            set
            {
                this.NetworkPath = value;
            }
        }

        protected override bool ResourceMustExist()
        {
            return false;
        }

        protected override ReturnRecord Process()
        {
            // Like the base class, this keeps the default root unless SessionState is available.
            string currentProviderPath = @"XDHyp:\";
            if (base.SessionState != null)
            {
                PSDriveInfo drive = base.CurrentProviderLocation("Obrotro.Hypervisor").Drive;
                currentProviderPath = drive.Root;
            }
            string pathPart;
            // pathPart is discarded. The container type is derived from ResourcePath, which here
            // is NetworkPath.
            this.storagePathContainerType = HostingUnitServiceSdkHelper.ValidateHypervisorItemPath(this.ResourcePath, currentProviderPath, out pathPart);
            return base.Process();
        }

        protected override ReturnRecord ModifyHostingUnitById(out HostingUnit hostingUnit, Guid id)
        {
            this.VerboseWriter("Removing network for hostingUnit id " + id);
            // The final flag is true only when Process classified NetworkPath as a Connections
            // path. Any other container type passes false.
            return base.Proxy.RemoveNetworkForHostingUnitId(out hostingUnit, id, this.NetworkPath, this.storagePathContainerType == HostingUnitServiceSdkHelper.PathContainerType.Connections, this.LoggingId);
        }

        protected override ReturnRecord ModifyHostingUnitByName(out HostingUnit hostingUnit, string name)
        {
            this.VerboseWriter("Removing network for hostingUnit name " + name);
            return base.Proxy.RemoveNetworkForHostingUnitName(out hostingUnit, name, this.NetworkPath, this.storagePathContainerType == HostingUnitServiceSdkHelper.PathContainerType.Connections, this.LoggingId);
        }
    }
}
