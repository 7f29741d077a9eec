/*
 * Implements the Reset-BrokerDbInstance cmdlet, which asks the broker admin service to reset its
 * database instance and sends the snap-in version with the request. A failed ReturnRecord or any
 * exception other than a pipeline stop goes to PerformErrorAction rather than being thrown.
 */
using System.Management.Automation;
using System.ServiceModel;
using AdminSdk = Obrotro.Broker.Admin.SDK;
namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.Reset, "BrokerDbInstance")]
    [OutputType(typeof(string))]
    public class ResetBrokerDbInstanceCommand : WCFCmdletBase
    {
        protected override void DoProcessRecord()
        {
            base.CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result = proxy.ResetDbInstance(SnapIn.Version);
                if (!result.IsSuccess)
                {
                    PerformErrorAction(
                            ErrorRecordForReturnRecord(result));

                }

            }
            catch (PipelineStoppedException)
            {
                // Rethrown so that a stopped pipeline is not turned into an error record by the
                // general catch below.
                throw;
            }
            catch (System.Exception ex)
            {
                PerformErrorAction(SdkErrorRecordForException(ex));
            }

        }
    }
}
