/*
 * Lists the service instances reported by the broker admin service and writes each one to the
 * pipeline separately. The single service call is made from BeginProcessing, and no per-record
 * work is done.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Gets all the service instances for a service group.
    /// </summary>
    [OutputType(typeof(ServiceInstance))]
    [Cmdlet(VerbsCommon.Get, CmdletNouns.BrokerServiceInstance)]
    public class GetBrokerServiceInstanceCommand : WCFCmdletBase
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
                ReturnRecord result = proxy.GetServiceInstance(out ServiceInstance[] serviceInstances);

                // A null array is treated as a failure even when IsSuccess is true, so it reaches
                // the error path built from that return record.
                if (result.IsSuccess && serviceInstances != null)
                {
                    // Passing true enumerates the array, so each instance becomes its own pipeline
                    // object.
                    WriteObject(serviceInstances, true);
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException)
            {
                throw; // Don't interfere with Powershell pipeline termination (causes hang)
            }
            catch (Exception exception)
            {
                PerformErrorAction(SdkErrorRecordForException(exception));
            }
        }

        protected override void DoProcessRecord() { }
    }
}
