/*
 * Fetches the policy templates and their version number from the broker admin service and writes
 * them as one PSObject with Templates and Version note properties. The call is made once from
 * BeginProcessing, and DoProcessRecord does nothing, so piped input adds no further calls.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Exports policy templates and version number
    /// </summary>
    [OutputType(typeof(PSObject))]
    [Cmdlet(VerbsData.Export, "BrokerPolicyTemplates")]
    public class ExportBrokerPolicyTemplatesCommand : WCFCmdletBase
    {
        protected override void BeginProcessing()
        {
            base.BeginProcessing();

            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result = proxy.ReadPolicyTemplates(out byte[] results, out int version, SnapIn.Version, true);

                if (result.IsSuccess)
                {
                    PSObject observableObject = new PSObject();
                    // Null template data becomes an empty array rather than a null property, so on
                    // success Templates is always a byte array; otherwise the data is
                    // decompressed.
                    byte[] decompressResults = (results != null) ? Fma.Sdk.Utilities.CompressionUtil.Decompress(results) : new byte[0];
                    observableObject.Properties.Add(new PSNoteProperty("Templates", decompressResults));
                    // Version is the number the import cmdlet compares with its own Version
                    // parameter to detect templates changed in between.
                    observableObject.Properties.Add(new PSNoteProperty("Version", version));

                    this.WriteObject(observableObject);
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException)
            {
                throw; // Don't interfere with PowerShell pipeline termination (causes hang)
            }
            catch (Exception exception)
            {
                PerformErrorAction(SdkErrorRecordForException(exception));
            }
        }

        protected override void DoProcessRecord() { }
    }
}
