using System;
using System.Linq;
using System.Management.Automation;
using System.Security;
using Obrotro.Fma.Sdk.Utilities;
using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets;
using Obrotro.Host.Sdk.Utility;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    /// <summary>
    /// This class is a base for hypervisor connection list command such as Add/Remove hypervisor connection address
    /// </summary>
    public abstract class HypervisorConnectionListCmdlet : LoggingCmdletBase
    {
        /// <summary>
        /// The literal path for the hypervisor connection on which to add the hypervisor connection address to
        /// </summary>
        [ValidateNotNull]
        [Parameter(Position = 0, Mandatory = true)]
        public string LiteralPath { get; set; }

        /// <summary>
        /// The hypervisor connection address which is to be added to the specified hypervisor connection
        /// </summary>
        [ValidateNotNull]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true)]
        public string HypervisorAddress { get; set; }

        /// <summary>
        /// Errors are suppressed under the same StopWriteVerbose flag as verbose output.
        /// </summary>
        internal void ErrorWriter(ErrorRecord errorRecord)
        {
            if (!StopWriteVerbose)
            {
                WriteError(errorRecord);
            }
        }

        /// <summary>
        /// The main processing routine.
        /// </summary>
        protected override ReturnRecord Process()
        {
            // Starts as Success and is overwritten by whichever route, local or remote, performs
            // the update.
            var status = ReturnRecord.CreateRecord(HostStatus.Success);
            HypervisorConnection addressedHypervisorConnection = null;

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
                // forces the remote route below.
                var ensemble = GetResolvedProviderPathFromPSPath(this.LiteralPath, out providerInfo);
                this.LiteralPath = ensemble[0];
            }

            // Determine if the literal path implicates the connections parent.
            var isValidPath = 
                HostingUnitServiceSdkHelper.ValidateItemPathForModifyOperation(this.LiteralPath, driveRoot, out relativePath) ==
                HostingUnitServiceSdkHelper.PathContainerType.Connections;

            // If we implicated the connection path, and were able to split the relative part...
            if (isValidPath)
            {
                // Determine if the addressed hypervisor connection uses an ID to identify itself.
                var isUid = HostingUnitServiceSdkHelper.TryGetUidFromPathPart(relativePath, out var connectionId);

                this.VerboseWriter("Adding address for hypervisor connection");
                // See if we can find the drive connection in the provider collection.
                var metadataAttributed = false;
                // The local drive route is taken only when there is a session and a provider to
                // search.
                if (SessionState != null && providerInfo != null)
                {
                    // See if we can locate the connection in the local drive cache.
                    var connections = providerInfo.Drives;
                    // The drive is matched on exact root string equality. A matching drive that is
                    // not a HypervisorDriveInfo yields null.
                    var xdHypDrive = connections.Where(x => x.Root == driveRoot).FirstOrDefault() as HypervisorDriveInfo;

                    // If we found a mounted drive that matches the path root..
                    if (xdHypDrive != null)
                    {
                        // See if the connection nominated actually exists.
                        var hostingConnection = isUid ?  xdHypDrive.GetHypervisorConnectionById(connectionId) : xdHypDrive.GetHypervisorConnectionByName(relativePath);

                        // Update the local connection only if it exists!
                        if (hostingConnection != null)
                        {
                            // Once this is set, the server call is skipped, even if the local
                            // update then fails.
                            metadataAttributed = true;
                            var local = this.UpdateLocalConnection(relativePath, xdHypDrive, isUid, connectionId);
                            status = local.Item1;
                            addressedHypervisorConnection = local.Item2;
                        }
                    }
                }

                // If we haven't officially determined the HCL did the work, use the WCF mechanism to update the connection metadata.
                if (!metadataAttributed)
                {
                    // The server is used when there is no session, no matching drive, or the
                    // connection is not found locally.
                    var remote = this.UpdateServerConnection(relativePath, isUid, connectionId);
                    status = remote.Item1;
                    addressedHypervisorConnection = remote.Item2;
                }
            }
            else
            {
                this.VerboseWriter("The path is invalid.");
                return ReturnRecord.CreateRecord(HostStatus.InputConnectionsPathInvalid);
            }

            // The connection is written before the status is checked. A null result is filtered
            // out by WriteObject.
            WriteObject(addressedHypervisorConnection);
            if (!status.Matches(HostStatus.Success))
            {
                // A duplicate address is only a non-terminating error and the cmdlet reports
                // Success. Any other failure is returned, and ProcessRecord turns it into a
                // terminating error.
                if (status.Matches(HostStatus.HypervisorConnectionAddressDuplicateObjectExists))
                {
                    this.ErrorWriter(CreateErrorRecordForReturnRecord(status));
                }
                else
                {
                    return (status);
                }
            }
            return ReturnRecord.CreateRecord(HostStatus.Success);
        }

        /// <summary>
        /// Implementations return the status together with the updated connection, which may be
        /// null on failure.
        /// </summary>
        protected abstract Tuple2<ReturnRecord, HypervisorConnection> UpdateServerConnection(string connectionName, bool isUid, Guid connectionId);
        protected abstract Tuple2<ReturnRecord, HypervisorConnection> UpdateLocalConnection(string connectionName, HypervisorDriveInfo sessionData, bool isUid, Guid connectionId);
    }
}
