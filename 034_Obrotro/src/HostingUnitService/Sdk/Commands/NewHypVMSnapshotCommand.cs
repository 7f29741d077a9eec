using System;
using System.Management.Automation;
using System.ServiceModel;
using System.Security;
using System.Threading;

using Obrotro.Fma.Sdk.Utilities;

using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Utility;
using Obrotro.Fma.Sdk.Encryption;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    [Cmdlet(VerbsCommon.New, "HypVMSnapshot")]
    [OutputType(new System.Type[] { typeof(string) })]
    public class NewHypVMSnapshotCommand : Obrotro.HostingUnitService.Sdk.Commands.HostingUnitBasedCmdlet
    {
        // The name is required and may not be null; the description may be omitted.
        [Parameter(Position = 1, Mandatory = true)] [ValidateNotNull]
        public string SnapshotName { get; set; }

        [Parameter(Position = 2, Mandatory = false)]
        public string SnapshotDescription { get; set; }

        [Parameter(Mandatory = false)]        
        public System.Guid? LoggingId { get; set; }

        private Guid operationId;

        private string providerLocationPrefix;

        protected override ReturnRecord PerformWork(HypervisorConnection hypervisorConnection,
                                                  SecureString password, string itemPath)
        {
            // The prefix is worked out from the literal path so the final snapshot path can be
            // given as a drive location.
            this.providerLocationPrefix = HostingUnitServiceSdkHelper.ExtractProviderLocationPrefix(LiteralPath, this.DriveInfoRoot);
            ReturnRecord record = null;

            using (var sPassword = SecretStringBuffer.FromSecureString(password))
            {
                // The snapshot runs asynchronously; only an operation id comes back here, and
                // EndProcessing waits on it.
                record = this.Proxy.NewVMSnapshot(out this.operationId, hypervisorConnection, itemPath,
                                                  (sPassword == null ? null : sPassword.Password), SnapshotName, 
                                                  SnapshotDescription, LoggingId);
            }
            return record;
        }

        protected override void EndProcessing()
        {
            // if an operationId wasn't returned, don't bother to try to resolve an object
            // this was an error condition.
            if (this.operationId != default(Guid))
            {
                bool success = false;

                // creating a snapshot returns the operationId of the async operation.
                // using this operation id, GetSnapshotItem is polled for the status of the operation.
                // Once the operation has completed, the poll returns the new object.

                while(!success && !this.Stopping)
                {
                    try
                    {
                        HypervisorObject asyncItem;
                        ReturnRecord record;

                        using (var securePassword = SecretStringBuffer.FromSecureString(Password))
                        {
                            record = this.Proxy.GetSnapshotItem(out asyncItem, HypervisorConnection, operationId, 
                                                                       securePassword == null ? null : securePassword.Password);
                        }

                        // when the async operations is successful, write the object back.
                        if (record.Matches(ReturnCode.Success))
                        {
                            var path = asyncItem.ObjectPath;
                            success = true;

                            // Hypervisor paths use '/', but provider paths use '\'.
                            path = path.Replace('/', '\\');
                            
                            if (HostingUnit != null)
                            {
                                // The hosting unit root is cut off so the path is relative to the
                                // unit. For root "/dc" and path "/dc/vm1" this gives "/vm1" before
                                // the separators are swapped, or "\vm1" after. Nothing checks that
                                // the path starts with the root.
                                path = path.Substring(HostingUnit.RootPath.Length).TrimStart(new[] { '/' });
                            }
                            // Leading separators of either kind are removed so exactly one '\'
                            // joins the prefix and the relative path.
                            path = this.providerLocationPrefix + '\\' + path.TrimStart('/', '\\');

                            this.WriteObject(path);
                        }

                        // a non-successful return record with an error other than Inprogress is a bad situation,
                        // throw a terminating error to halt the pipeline.
                        else if (record.ReturnValue != HostStatus.OperationProcessing.ToString())
                        {
                            // ThrowTerminatingError throws, so this exception is also caught by
                            // the general handler below and wrapped again.
                            ThrowTerminatingError(CreateErrorRecordForReturnRecord(record));
                        }
                            // if an OperationProcessing result occurs sleep and retry
                        else
                        {
                            // Waits 100 ms between polls while the operation is still processing.
                            Thread.Sleep(100);
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.CommunicationError));
                    }
                    catch (Exception e)
                    {
                        ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(e, ReturnCode.ExceptionThrown));
                    }
                }
            }
        }
     }
}
