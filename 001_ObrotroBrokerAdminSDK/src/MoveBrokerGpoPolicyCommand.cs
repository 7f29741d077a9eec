/*
 * Moves the listed GPO policies into a target policy set through the broker admin service, with
 * all policy GUIDs in one request. An empty target GUID is rejected before any service call.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.Move, "BrokerGpoPolicy")]
    public class MoveBrokerGpoPolicyCommand : LoggingCmdletBase
    {
        [Parameter(Mandatory = true)]
        public Guid TargetPolicySet { get; set; }

        [Parameter(Mandatory = true)]
        public Guid[] PolicyGuids { get; set; }

        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            // A mandatory Guid can still be bound to Guid.Empty, so the value is checked here.
            // ThrowTerminatingError sits outside the try, so the catch blocks below never see it.
            if (TargetPolicySet == Guid.Empty)
            {
                ThrowTerminatingError(new SdkErrorRecord(
                    SdkErrorId.GpoPolicySetNotFound,
                    ErrorCategory.InvalidArgument,
                    null,
                    null));
            }

            try
            {
                // The string names the cmdlet for the service's logging, together with LoggingId.
                ReturnRecord returnRecord = proxy.MoveGpoPolicy(SnapIn.Version, TargetPolicySet, PolicyGuids, LoggingId, "Move-BrokerGpoPolicy");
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
