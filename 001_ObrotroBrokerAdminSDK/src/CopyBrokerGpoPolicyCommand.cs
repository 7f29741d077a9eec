/*
 * Copies a list of GPO policies into one or more policy sets through the broker admin service
 * proxy, and can carry their filters along. For each pipeline record, DoProcessRecord calls
 * CallProxy, and the base class then runs CallProxyLogic with a proxy. A failed status or any
 * other exception is passed to PerformErrorAction as an error record.
 */
using System;
using System.Linq;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.Copy, "BrokerGpoPolicy")]
    public class CopyBrokerGpoPolicyCommand : LoggingCmdletBase
    {
        [Parameter(Mandatory = true)]
        public Guid[] PolicyGuids { get; set; }

        [Parameter(Mandatory = true)]
        public Guid[] ToPolicySets { get; set; }

        [Parameter]
        public SwitchParameter WithFilters { get; set; }

        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            // If either list is null or empty, the method returns with no service request and no
            // error record.
            if (ToPolicySets == null || !ToPolicySets.Any() || PolicyGuids == null || !PolicyGuids.Any())
            {
                return;
            }

            try
            {
                // WithFilters.IsPresent turns the switch into a plain bool. The trailing string
                // names the cmdlet for the service, alongside LoggingId.
                ReturnRecord returnRecord = proxy.CopyGpoPolicy(SnapIn.Version, PolicyGuids, ToPolicySets, WithFilters.IsPresent, LoggingId, "Copy-BrokerGpoPolicy");
                if (!returnRecord.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
                }
            }
            catch (PipelineStoppedException)
            {
                // This is rethrown so that the general handler below does not turn a stopped
                // pipeline into an error record.
                throw;
            }
            catch (Exception ex)
            {
                PerformErrorAction(SdkErrorRecordForException(ex));
            }
        }
    }
}
