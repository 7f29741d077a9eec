/*
 * Reads the stored desktop policy from the broker admin service and writes it to the pipeline as
 * one byte array. The service call is made once from BeginProcessing, so piped input does not
 * repeat it; a failed return record or a thrown exception goes through PerformErrorAction.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Exports a desktop policy.
    /// </summary>
    [OutputType(typeof(Byte[]))]
    [Cmdlet(VerbsData.Export, "BrokerDesktopPolicy")]
    public class ExportBrokerDesktopPolicyCommand : WCFCmdletBase
    {
        /// <summary>
        /// The guid of the policy set to export, if absent exports policy set head
        /// </summary>
        [Parameter]
        public Guid? PolicySetGuid { get; set; }

        protected override void BeginProcessing()
        {
            base.BeginProcessing();

            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result = proxy.ReadPolicyData(out byte[] results, SnapIn.Version, PolicySetGuid);

                if (result.IsSuccess)
                {
                    // A successful call that returns null data writes nothing.
                    if (results != null)
                    {
                        // With no PolicySetGuid the returned bytes are decompressed before output;
                        // when a guid is given they are written as received.
                        object observableObject = (PolicySetGuid == null) ? Fma.Sdk.Utilities.CompressionUtil.Decompress(results) : results;
                        // Passing false keeps the array as a single pipeline object instead of
                        // enumerating it byte by byte.
                        this.WriteObject(observableObject, false);
                    }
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
