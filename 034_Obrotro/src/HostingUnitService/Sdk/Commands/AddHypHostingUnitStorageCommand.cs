using System.Management.Automation;
using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets.Utility;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    /// <summary>
    /// This class adds storage to the given hosting unit
    /// </summary>
    [OutputType(typeof(HostingUnit))]
    [Cmdlet(VerbsCommon.Add, "HypHostingUnitStorage")]
    public class AddHypHostingUnitStorageCommand : ModifyHostingUnitCmdletBase
    {
        /// <summary>
        /// Set in Process from the unresolved StoragePath, before base.Process rewrites that path.
        /// </summary>
        private HostingUnitServiceSdkHelper.PathContainerType storagePathContainerType;

        /// <summary>
        /// Gets and sets the hosting units stor to update
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true)]
        [PSObjectToStoragePath]
        [ValidateNotNull]
        public string StoragePath { get; set; }

        /// <summary>
        /// Gets and sets the local storage type parameter.
        /// </summary>
        [Parameter]
        public StorageType StorageType { get; set; }

        /// <summary>
        /// Gets the local storage parameter.
        /// </summary>
        protected override string ResourcePath { get => StoragePath; set { StoragePath = value; } }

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
            // Only whether the path is under the connections container is used later.
            this.storagePathContainerType = HostingUnitServiceSdkHelper.ValidateHypervisorItemPath(this.ResourcePath, driveRoot, out ignoredPath);

            return base.Process();
        }

        protected override ReturnRecord ModifyHostingUnitByName(out HostingUnit hostingUnit, string name)
        {
            VerboseWriter("Adding storage for hostingUnit name " + name);
            // When StorageType is not supplied, it holds the enum's default value and is passed as
            // is.
            return Proxy.AddStorageToHostingUnitName(out hostingUnit, name, StoragePath, StorageType, storagePathContainerType == HostingUnitServiceSdkHelper.PathContainerType.Connections, LoggingId);
        }

        protected override ReturnRecord ModifyHostingUnitById(out HostingUnit hostingUnit, System.Guid id)
        {
            VerboseWriter("Adding storage for hostingUnit id " + id);
            return Proxy.AddStorageToHostingUnitId(out hostingUnit, id, StoragePath, StorageType, storagePathContainerType == HostingUnitServiceSdkHelper.PathContainerType.Connections, LoggingId);
        }
    }
}
