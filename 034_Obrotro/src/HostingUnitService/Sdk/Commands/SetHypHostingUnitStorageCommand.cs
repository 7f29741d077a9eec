/*
 * Implements Set-HypHostingUnitStorage, which changes the settings of one storage path on a
 * hosting unit through the service proxy. Process resolves LiteralPath, requires it to classify as
 * a HostingUnits path, and asks the proxy whether the unit's hypervisor connection is available.
 * Only after that does it resolve and escape StoragePath. It then chooses the name or uid form of
 * the set call from the path part, writes the returned unit, and reports a failed set through
 * ErrorWriter.
 */
namespace Obrotro.HostingUnitService.Sdk.Commands
{
    using Obrotro.Host.Sdk;
    using Obrotro.Host.Sdk.Cmdlets;
    using Obrotro.Host.Sdk.Cmdlets.Utility;
    using System;
    using System.Collections.ObjectModel;
    using System.Management.Automation;

    [OutputType(new Type[] { typeof(HostingUnit) }), Cmdlet("Set", "HypHostingUnitStorage")]
    public class SetHypHostingUnitStorageCommand : LoggingCmdletBase
    {
        [ValidateNotNull, Parameter(Position=0, Mandatory=true)]
        public string LiteralPath { get; set; }

        [PSObjectToStoragePath, ValidateNotNull, Parameter(Position=1, Mandatory=true, ValueFromPipeline=true)]
        public string StoragePath { get; set; }

        [Parameter]
        public StorageType StorageType { get; set; }

        // Nullable so that an omitted value can be told apart. The proxy receives
        // GetValueOrDefault, which is false when unset, together with HasValue.
        [Parameter(Mandatory=false)]
        public bool? Superseded { get; set; }

        // The error is written only when StopWriteVerbose is false; otherwise it is dropped.
        internal void ErrorWriter(ErrorRecord errorRecord)
        {
            if (!this.StopWriteVerbose)
            {
                base.WriteError(errorRecord);
            }
        }

        protected override ReturnRecord Process()
        {
            ReturnRecord record;
            HostingUnit unit;
            string pathPart;
            string path = @"XDHyp:\";
            if (base.SessionState != null)
            {
                ProviderInfo literalPathProvider;
                PSDriveInfo drive = base.CurrentProviderLocation("Obrotro.Hypervisor").Drive;
                path = drive.Root;
                // Resolves the literal path to a provider path and keeps only the first resolved
                // entry, replacing the bound value.
                Collection<string> resolvedProviderPathFromPSPath = base.GetResolvedProviderPathFromPSPath(this.LiteralPath, out literalPathProvider);
                this.LiteralPath = resolvedProviderPathFromPSPath[0];
            }
            // pathPart is filled by the helper. Below it serves as either the hosting unit name or
            // its uid.
            HostingUnitServiceSdkHelper.PathContainerType type = HostingUnitServiceSdkHelper.ValidateItemPathForModifyOperation(this.LiteralPath, path, out pathPart);
            if (type != HostingUnitServiceSdkHelper.PathContainerType.HostingUnits)
            {
                this.VerboseWriter("The path is invalid.");
                return ReturnRecord.CreateRecord(HostStatus.InputHostingUnitsPathInvalid);
            }
            Guid guid;
            // If pathPart parses as a uid, the availability check gets an empty name and that uid.
            // Otherwise it gets the name and Guid.Empty.
            bool isUid = HostingUnitServiceSdkHelper.TryGetUidFromPathPart(pathPart, out guid);
            this.VerboseWriter("Checking connection is available");
            record = base.Proxy.CheckHostingUnitHypervisorConnectionIsAvailable(isUid ? string.Empty : pathPart, isUid ? guid : Guid.Empty);
            // An unavailable connection ends Process here, before StoragePath is resolved or any
            // change is sent.
            if (!record.Matches(ReturnCode.Success))
            {
                this.VerboseWriter("The hostingUnits connection is not available.");
                return record;
            }
            if (base.SessionState != null)
            {
                ProviderInfo storagePathProvider;
                this.VerboseWriter("Calling resolved path from ps path.");
                Collection<string> resolvedStoragePaths = base.GetResolvedProviderPathFromPSPath(this.StoragePath, out storagePathProvider);
                this.StoragePath = resolvedStoragePaths[0];
            }
            // The storage path goes through ExtractHypervisorPath against the drive root, then
            // through HclEscapeName, before it is sent.
            this.StoragePath = ProviderHelper.HclEscapeName(HostingUnitServiceSdkHelper.ExtractHypervisorPath(this.StoragePath, path));
            if (!isUid)
            {
                this.VerboseWriter("Modifying storage settings for hostingUnit name " + pathPart);
                record = base.Proxy.SetStorageForHostingUnitName(out unit, pathPart, this.StoragePath, this.StorageType, this.Superseded.GetValueOrDefault(), this.Superseded.HasValue, this.LoggingId);
            }
            else
            {
                this.VerboseWriter(string.Concat(new object[] { "Modifying storage settings for hostingUnit id ", guid }));
                record = base.Proxy.SetStorageForHostingUnitId(out unit, guid, this.StoragePath, this.StorageType, this.Superseded.GetValueOrDefault(), this.Superseded.HasValue, this.LoggingId);
            }
            // The unit from the proxy is written before the record is checked.
            base.WriteObject(unit);
            if (!record.Matches(HostStatus.Success))
            {
                this.ErrorWriter(WcfCmdletBase.CreateErrorRecordForReturnRecord(record));
            }
            // A failed set is reported only through ErrorWriter, and the record returned here is
            // Success in either case. The earlier path and availability failures instead return
            // their own records.
            return ReturnRecord.CreateRecord(HostStatus.Success);
        }
    }
}
