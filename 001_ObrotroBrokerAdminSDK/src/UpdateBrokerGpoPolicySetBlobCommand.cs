/*
 * Asks the broker admin service to update the blob of one GPO policy set, named by its GUID.
 * Nothing is written to the pipeline.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsData.Update, "BrokerGpoPolicySetBlob")]
    public class UpdateBrokerGpoPolicySetBlobCommand : WCFCmdletBase
    {
        /// <summary>
        /// Because the value comes from the pipeline, each piped GUID runs DoProcessRecord and
        /// makes its own service request.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true)]
        public Guid PolicySetGuid { get; set; }

        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                // Only the snap-in version and the GUID are sent, with no LoggingId or cmdlet
                // name.
                ReturnRecord returnRecord = proxy.UpdateGpoPolicySetBlob(SnapIn.Version, PolicySetGuid);
                if (!returnRecord.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
                }
            }
            catch (PipelineStoppedException)
            {
                // Rethrown so that the catch-all below does not handle a stopped pipeline.
                throw;
            }
            catch (Exception ex)
            {
                PerformErrorAction(SdkErrorRecordForException(ex));
            }
        }
    }
}
