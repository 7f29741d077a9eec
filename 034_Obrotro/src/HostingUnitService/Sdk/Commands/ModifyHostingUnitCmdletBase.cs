using System;
using System.Management.Automation;
using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets;
using Obrotro.Host.Sdk.Cmdlets.Utility;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    /// <summary>
    /// Base class for commands that modify a hosting unit
    /// </summary>
    public abstract class ModifyHostingUnitCmdletBase : LoggingCmdletBase
    {
        /// <summary>
        /// Gets and sets the path to the resource being added to the connection or unit.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true)]
        [ValidateNotNull]
        public string LiteralPath { get; set; }

        /// <summary>
        /// Abstracts the meaning and population of the parameter pointing to the resource to be added
        /// </summary>
        protected abstract string ResourcePath { get; set; }

        /// <summary>
        /// Non-empty errors are suppressed under the same StopWriteVerbose flag as verbose output.
        /// </summary>
        internal void ErrorWriter(ErrorRecord errorRecord)
        {
            if (!StopWriteVerbose)
            {
                WriteError(errorRecord);
            }
        }

        /// <summary>
        /// The main processing routine to be implemented by any derived objects.
        /// </summary>
        protected override ReturnRecord Process()
        {
            ReturnRecord status;
            HostingUnit hostingUnitReturn;

            string relativePath;

            // Declare defaults in case not in PowerShell host.
            string driveRoot = "XDHyp:\\";

            // If we are in the PowerShell engine, get the mounted drives and root path of XDHyp drive
            if (SessionState != null)
            {
                // The root of the drive in the current provider location replaces the default, so
                // drives with other names still validate.
                PSDriveInfo hypDrive = CurrentProviderLocation("Obrotro.Hypervisor").Drive;
                driveRoot = hypDrive.Root;
                // LiteralPath is replaced by its first resolved provider path. Later validation
                // compares it against driveRoot.
                var ensemble = GetResolvedProviderPathFromPSPath(this.LiteralPath, out var providerInfo);
                this.LiteralPath = ensemble[0];
            }

            // Only paths under the hosting units container go on. Any other path returns a failure
            // record before the service is contacted.
            var containerType = HostingUnitServiceSdkHelper.ValidateItemPathForModifyOperation(this.LiteralPath, driveRoot, out relativePath);
            if (containerType != HostingUnitServiceSdkHelper.PathContainerType.HostingUnits)
            {
                this.VerboseWriter("The path is invalid.");
                return ReturnRecord.CreateRecord(HostStatus.InputHostingUnitsPathInvalid);
            }

            // Extract the unit name and parent resource path
            var isUid = HostingUnitServiceSdkHelper.TryGetUidFromPathPart(relativePath, out var unitId);

            // Check that the connection defined in the path is available
            this.VerboseWriter("Checking connection is available");
            // Exactly one identifier is meaningful here: either the name with Guid.Empty, or an
            // empty name with the parsed uid.
            status = this.Proxy.CheckHostingUnitHypervisorConnectionIsAvailable(isUid ? String.Empty : relativePath, isUid ? unitId : Guid.Empty);
            if (!status.Matches(ReturnCode.Success))
            {
                this.VerboseWriter("The hostingUnits connection is not available.");
                this.ThrowTerminatingError(CreateErrorRecordForReturnRecord(status));
            }

            // Convert the PowerShell resource path, into an XD path, which can be null if we are not in the interactive environment
            if (SessionState != null)
            {
                this.VerboseWriter("Calling resolved path from ps path.");
                try
                {
                    // If the resource cannot be found, the error is rethrown only when
                    // ResourceMustExist is true. Otherwise the unresolved path is kept.
                    var resolvedInfo = GetResolvedProviderPathFromPSPath(this.ResourcePath, out var providerInfo);
                    this.ResourcePath = resolvedInfo[0];
                }
                catch (ItemNotFoundException)
                {
                    if (this.ResourceMustExist()) throw;
                }
            }

            // Switch and retrieve parent object by Name or Uid
            this.ResourcePath = ProviderHelper.HclEscapeName(HostingUnitServiceSdkHelper.ExtractHypervisorPath(this.ResourcePath, driveRoot));
            // From here on, ResourcePath holds the escaped hypervisor path that the derived
            // ModifyHostingUnit methods read.
            if (!isUid)
            {
                status = ModifyHostingUnitByName(out hostingUnitReturn, relativePath);
            }
            else
            {
                status = ModifyHostingUnitById(out hostingUnitReturn, unitId);
            }

            // The unit is written even when the call failed. A null unit is filtered out by
            // WriteObject.
            WriteObject(hostingUnitReturn);
            // A failure is reported as a non-terminating error and Success is still returned, so
            // ProcessRecord does not terminate.
            if (!status.Matches(HostStatus.Success))
            {
                this.ErrorWriter(CreateErrorRecordForReturnRecord(status));

            }

            return ReturnRecord.CreateRecord(HostStatus.Success);
        }

        /// <summary>
        /// Abstracts the modification of a hosting unit resource, using the hosting unit name.
        /// </summary>
        protected abstract ReturnRecord ModifyHostingUnitByName(out HostingUnit hostingUnit, string name);

        /// <summary>
        /// Abstracts the modification of a hosting unit resource, using the hosting unit Id.
        /// </summary>
        protected abstract ReturnRecord ModifyHostingUnitById(out HostingUnit hostingUnit, Guid id);

        /// <summary>
        /// Return true to rethrow ItemNotFoundException when the resource path does not resolve.
        /// </summary>
        protected abstract bool ResourceMustExist();
    }
}
