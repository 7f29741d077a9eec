/*
 * Copies one GPO policy set under a new name through the broker admin service and writes the
 * resulting set to the pipeline. PolicySetGuid and Name both accept pipeline input. Each record
 * calls CallProxy, which runs CallProxyLogic with a proxy.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.Copy, "BrokerGpoPolicySet")]
    [OutputType(typeof(GpoPolicySet))]
    public class CopyBrokerGpoPolicySetCommand : LoggingCmdletBase
    {
        [Parameter(Mandatory = true, ValueFromPipeline = true)]
        public Guid PolicySetGuid { get; set; }

        [Parameter(Mandatory = true, ValueFromPipeline = true)]
        public string Name { get; set; }

        [Parameter]
        public SwitchParameter WithFilters { get; set; }

        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                // The copied set comes back through the out parameter policySet, and the call's
                // status comes back in returnRecord.
                ReturnRecord returnRecord = proxy.CopyGpoPolicySet(out GpoPolicySet policySet, SnapIn.Version, PolicySetGuid, Name, WithFilters.IsPresent, LoggingId, "Copy-BrokerGpoPolicySet");
                if (!returnRecord.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
                }

                // The out value is written as one pipeline object.
                WriteObject(policySet);
            }
            catch (PipelineStoppedException)
            {
                // Rethrown so that the catch-all below does not report a stopped pipeline as an
                // SDK error.
                throw;
            }
            catch (Exception ex)
            {
                PerformErrorAction(SdkErrorRecordForException(ex));
            }
        }
    }
}
