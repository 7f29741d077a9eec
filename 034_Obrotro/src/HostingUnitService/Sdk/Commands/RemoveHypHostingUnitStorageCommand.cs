/*
 * Implements Remove-HypHostingUnitStorage, which removes a storage path of a given StorageType
 * from a hosting unit through the service proxy. Process classifies StoragePath against the
 * hypervisor drive root, stores the container type, and then defers to base.Process. The ById and
 * ByName overrides use that stored type and StorageType, so they depend on Process having run
 * first.
 */
namespace Obrotro.HostingUnitService.Sdk.Commands
{
    using Obrotro.Host.Sdk;
    using Obrotro.Host.Sdk.Cmdlets;
    using System;
    using System.Management.Automation;

    [Cmdlet("Remove", "HypHostingUnitStorage")]
    public class RemoveHypHostingUnitStorageCommand : ModifyHostingUnitCmdletBase
    {
        /// <summary>
        /// Set in Process from StoragePath. Only whether it equals Connections is passed to the
        /// proxy.
        /// </summary>
        private HostingUnitServiceSdkHelper.PathContainerType storagePathContainerType;

        /// <summary>
        /// Unlike the network cmdlet, this parameter is neither mandatory nor positional. A piped
        /// hypervisor object binds as its FullPath.
        /// </summary>
        [PSObjectToStoragePath, ValidateNotNull, Parameter(ValueFromPipeline=true)]
        public string StoragePath { get; set; }

        /// <summary>
        /// Passed straight to the proxy. When omitted it holds the enum's default value.
        /// </summary>
        [Parameter]
        public StorageType StorageType { get; set; }

        /// <summary>
        /// Routes the base class's resource path to StoragePath.
        /// </summary>
        protected override string ResourcePath
        {
            get
            {
                return this.StoragePath;
            }
            set
            {
                this.StoragePath = value;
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
            // Only the container type is kept; pathPart is not used.
            this.storagePathContainerType = HostingUnitServiceSdkHelper.ValidateHypervisorItemPath(this.ResourcePath, currentProviderPath, out pathPart);
            return base.Process();
        }

        protected override ReturnRecord ModifyHostingUnitById(out HostingUnit hostingUnit, Guid id)
        {
            this.VerboseWriter("Removing storage for hostingUnit id " + id);
            // The flag is true only for a Connections container type; every other classification
            // sends false.
            return base.Proxy.RemoveStorageForHostingUnitId(out hostingUnit, id, this.StoragePath, this.StorageType, this.storagePathContainerType == HostingUnitServiceSdkHelper.PathContainerType.Connections, this.LoggingId);
        }

        protected override ReturnRecord ModifyHostingUnitByName(out HostingUnit hostingUnit, string name)
        {
            this.VerboseWriter("Removing storage for hostingUnit name " + name);
            return base.Proxy.RemoveStorageForHostingUnitName(out hostingUnit, name, this.StoragePath, this.StorageType, this.storagePathContainerType == HostingUnitServiceSdkHelper.PathContainerType.Connections, this.LoggingId);
        }
    }
}
