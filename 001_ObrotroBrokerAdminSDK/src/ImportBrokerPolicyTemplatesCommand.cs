/*
 * Uploads policy templates to the broker admin service after comparing the caller's version number
 * with the one currently stored. For each pipeline record it first reads the current version, then
 * compresses the supplied bytes and writes them with the chosen version, tagged with LoggingId and
 * the cmdlet name. Force skips the comparison by adopting the server's current version.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Imports policy templates.
    /// </summary>
    [Cmdlet(VerbsData.Import, "BrokerPolicyTemplates")]
    public class ImportBrokerPolicyTemplatesCommand : LoggingCmdletBase
    {
        /// <summary>
        /// The policy templates being imported.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, Position = (int)Position.Target1)]
        public byte[] Templates { get; set; }

        /// <summary>
        /// Version number of policy templates being imported.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, Position = (int)Position.Target2)]
        public Int32 Version { get; set; }

        /// <summary>
        /// Force the execution
        /// </summary>
        [Parameter(Mandatory = false, Position = (int)Position.Target3)]
        public SwitchParameter Force { get; set; }

        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord readResult = proxy.ReadPolicyTemplates(out byte[] results, out int version, SnapIn.Version, false);

                if (!readResult.IsSuccess)
                {
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(readResult));
                    // Returning here means no write is attempted when the current version cannot
                    // be read.
                    return;
                }

                if (this.Force.IsPresent)
                {
                    // With Force the caller's Version is replaced, so the write below is sent with
                    // the server's current version whatever was passed in.
                    this.Version = version;
                }
                else if (this.Version != version)
                {
                    // A mismatch is written as a non-terminating PolicyTemplatesChanged error and
                    // execution goes on; for example, caller version 3 against stored version 4
                    // writes the error and then still sends version 3.
                    this.WriteError(new SdkErrorRecord(SdkErrorId.PolicyTemplatesChanged, ErrorCategory.InvalidOperation, null, null));
                }

                byte[] translatedArguments = null;
                if (this.Templates != null)
                {
                    // Templates arrive uncompressed and are compressed before sending, the reverse
                    // of the decompression in the export cmdlet; null is passed on as null.
                    translatedArguments = Fma.Sdk.Utilities.CompressionUtil.Compress(this.Templates);
                }
                ReturnRecord writeResult = proxy.WritePolicyTemplates(SnapIn.Version, translatedArguments, this.Version, this.LoggingId, "Import-BrokerPolicyTemplates");
                if (!writeResult.IsSuccess)
                {
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(writeResult));
                }
            }
            catch (PipelineStoppedException)
            {
                throw; // Don't interfere with PowerShell pipeline termination (causes hang)
            }
            catch (Exception exception)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(exception));
            }
        }
    }
}
