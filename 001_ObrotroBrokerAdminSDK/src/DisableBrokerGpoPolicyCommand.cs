/*
 * Disables the listed GPO policies by sending all their GUIDs in one broker admin service call. A
 * failed status or an exception is reported through PerformErrorAction.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsLifecycle.Disable, "BrokerGpoPolicy")]
    public class DisableBrokerGpoPolicyCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Position 1 lets the GUID array be passed without naming the parameter.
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
                ReturnRecord returnRecord = proxy.DisableGpoPolicy(SnapIn.Version, PolicyGuids, LoggingId, "Disable-BrokerGpoPolicy");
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
