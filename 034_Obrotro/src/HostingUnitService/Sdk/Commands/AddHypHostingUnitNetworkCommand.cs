using System.Management.Automation;
using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets.Utility;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    /// <summary>
    /// This class adds a network to the given hosting unit
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "HypHostingUnitNetwork")]
    [OutputType(typeof(HostingUnit))]
    public class AddHypHostingUnitNetworkCommand : ModifyHostingUnitCmdletBase
    {
        /// <summary>
        /// Classified before base.Process resolves and escapes NetworkPath. Only whether the path
        /// is under the connections container is used.
        /// </summary>
        private HostingUnitServiceSdkHelper.PathContainerType storagePathContainerType;
        
        /// <summary>
        /// Gets and sets the network location to be added.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true)]
        [ValidateNotNull]
        [PSObjectToNetworkPath]
        public string NetworkPath { get; set; }

        /// <summary>
        /// Gets the local storage parameter.
        /// </summary>
        protected override string ResourcePath { get => NetworkPath; set { NetworkPath = value; } }

        protected override bool ResourceMustExist() { return true; }

        protected override ReturnRecord Process()
        {
            // Like the base class, this keeps the default root unless SessionState is available.
            var driveRoot = "XDHyp:\\";
            if (this.SessionState != null)
            {
                var currentProvider = this.CurrentProviderLocation("Obrotro.Hypervisor");
                var driveInfo = currentProvider.Drive;
                driveRoot = driveInfo.Root;
            }
            
            // Resolve the destination storage path type.
            string ignoredPath;
            // This classifies the raw path as supplied, before base.Process rewrites it.
            this.storagePathContainerType = HostingUnitServiceSdkHelper.ValidateHypervisorItemPath(this.ResourcePath, driveRoot, out ignoredPath);

            return base.Process();
        }

        protected override ReturnRecord ModifyHostingUnitByName(out HostingUnit hostingUnit, string name)
        {
            VerboseWriter("Adding network for hostingUnit name " + name);
            // The flag is true when the network path lies under the connections container.
            return Proxy.AddNetworkToHostingUnitName(out hostingUnit, name, NetworkPath, storagePathContainerType == HostingUnitServiceSdkHelper.PathContainerType.Connections, LoggingId);
        }

        protected override ReturnRecord ModifyHostingUnitById(out HostingUnit hostingUnit, System.Guid id)
        {
            VerboseWriter("Adding network for hostingUnit id " + id);
            return Proxy.AddNetworkToHostingUnitId(out hostingUnit, id, NetworkPath, storagePathContainerType == HostingUnitServiceSdkHelper.PathContainerType.Connections, LoggingId);
        }
    }
}
