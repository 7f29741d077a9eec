using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Security;
using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets;
using Obrotro.Host.Sdk.Cmdlets.Utility;
using Obrotro.Host.Sdk.Utility;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    /// <summary>
    /// Base class for commands that update the metadata of a hosting unit or hypervisor connection
    /// </summary>
    public abstract class UpdateMetadataCmdlet : LoggingCmdletBase
    {
        /// <summary>
        /// Bound from the pipeline, so Process runs once per piped path.
        /// </summary>
        [ValidateNotNull]
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true)]
        [PSObjectToLiteralPath]
        public string LiteralPath { get; set; }

        protected override ReturnRecord Process()
        {
            // Stays null if the container type is not handled by the switch. Line 883 then reports
            // UnknownObject.
            ReturnRecord status = null;
            Dictionary<string, string> metadata = null;
            string relativePath;

            // Declare defaults in case not in PowerShell host.
            string driveRoot = "XDHyp:\\";
            // If we are in the PowerShell engine, get the mounted drives and root path of XDHyp drive
            ProviderInfo providerInfo = null;
            if (SessionState != null)
            {
                PSDriveInfo hypDrive = CurrentProviderLocation("Obrotro.Hypervisor").Drive;
                driveRoot = hypDrive.Root;
                // providerInfo is set only here. Outside a PowerShell host it stays null, which
                // forces the server route for connections.
                var ensemble = GetResolvedProviderPathFromPSPath(this.LiteralPath, out providerInfo);
                this.LiteralPath = ensemble[0];
            }

            // Determine the validity of the item to be modified.
            var containerType = HostingUnitServiceSdkHelper.ValidateItemPathForModifyOperation(this.LiteralPath, driveRoot, out relativePath);
            // Unknown paths are rejected. Any other type not named in the switch leaves status
            // null.
            if (containerType == HostingUnitServiceSdkHelper.PathContainerType.Unknown)
            {
                this.VerboseWriter("The path is invalid.");
                return ReturnRecord.CreateRecord(HostStatus.InputPathInvalid);
            }

            // Determine if the addressed object uses an ID to identify itself.
            var isUid = HostingUnitServiceSdkHelper.TryGetUidFromPathPart(relativePath, out var metadataObjectId);

            // Process the metadata as appropriate for the container type.
            switch (containerType)
            {
                case HostingUnitServiceSdkHelper.PathContainerType.HostingUnits:
                    // Unlike the connection route, isUid is not passed. The implementation
                    // receives both the path and the parsed id.
                    status = UpdateHostingUnitMetadata(relativePath, metadataObjectId, out metadata);
                    break;
                case HostingUnitServiceSdkHelper.PathContainerType.Connections:
                    this.VerboseWriter("Adding metadata for hypervisor connection");

                    // See if we can find the drive connection in the provider collection.
                    var metadataAttributed = false;
                    if (SessionState != null && providerInfo != null)
                    {
                        // See if we can locate the connection in the local drive cache.
                        var connections = providerInfo.Drives;
                        // The drive is matched on exact root string equality. A drive that is not
                        // a HypervisorDriveInfo yields null.
                        var xdHypDrive = connections.FirstOrDefault(x => x.Root == driveRoot) as HypervisorDriveInfo;

                        // If we found a mounted drive that matches the path root..
                        if (xdHypDrive != null)
                        {
                            // See if the connection nominated actually exists.
                            var hostingConnection = isUid ? xdHypDrive.GetHypervisorConnectionById(metadataObjectId) : xdHypDrive.GetHypervisorConnectionByName(relativePath);

                            // Update the local connection only if it exists!
                            if (hostingConnection != null)
                            {
                                // Once this is set, the server call is skipped, even if the local
                                // update then fails.
                                metadataAttributed = true;
                                status = this.UpdateLocalConnectionMetadata(relativePath, metadataObjectId, isUid, xdHypDrive, out metadata);
                            }
                        }
                    }

                    // If we haven't officially determined the HCL did the work, use the WCF mechanism to update the connection metadata.
                    if (!metadataAttributed)
                    {
                        // The server is used when there is no session, no matching drive, or the
                        // connection is not found locally.
                        status = this.UpdateServerConnectionMetadata(relativePath, metadataObjectId, out metadata);
                    }
                    break;
            }

            // One Metadata object is written per key, even when status is a failure. A null
            // dictionary writes nothing.
            if (metadata != null)
            {
                metadata.ToList().ForEach(x => WriteObject(new Metadata { Property = x.Key, Value = x.Value }));
            }

            // A null status becomes an UnknownObject failure, which ProcessRecord turns into a
            // terminating error.
            return status ?? ReturnRecord.CreateRecord(ReturnCode.UnknownObject);
        }

        protected abstract ReturnRecord UpdateServerConnectionMetadata(string connectionName, Guid connectionId, out Dictionary<string, string> metadata);
        protected abstract ReturnRecord UpdateLocalConnectionMetadata(string connectionName, Guid connectionId, bool useId, HypervisorDriveInfo sessionData, out Dictionary<string, string> metadata);
        protected abstract ReturnRecord UpdateHostingUnitMetadata(string hostingUnitName, Guid hostingUnitId, out Dictionary<string, string> metadata);
    }

}
