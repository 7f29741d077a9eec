/*
 * Sends a list of GPO policy GUIDs to the broker admin service to set their priorities, and can
 * limit the call to one policy set. A failed status or an exception is reported through
 * PerformErrorAction.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.Set, "BrokerGpoPolicyPriorities")]
    public class SetBrokerGpoPolicyPrioritiesCommand : LoggingCmdletBase
    {
        /// <summary>
        /// This parameter is nullable, so null is sent to the service when it is not given.
        /// </summary>
        [Parameter(ValueFromPipeline = true, Mandatory = false)]
        public Guid? PolicySetGuid { get; set; }

        /// <summary>
        /// The array is sent in the order it was supplied.
        /// </summary>
        [Parameter(Mandatory = true, Position = 1)]
        public Guid[] PolicyGuids { get; set; }
        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                // The string names the cmdlet for the service's logging, together with LoggingId.
                ReturnRecord returnRecord = proxy.RankChbGpoPolicies(SnapIn.Version, PolicySetGuid, PolicyGuids, LoggingId, "Set-BrokerGpoPolicyPriorities");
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
