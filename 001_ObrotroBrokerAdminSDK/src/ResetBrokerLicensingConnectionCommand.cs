using System;

namespace Obrotro.Broker.Admin.SDK
{
    using System.Management.Automation;

    /// <summary>
    /// ResetBrokerLicensingConnectionCommand.
    /// </summary>
    [Cmdlet("Reset", "BrokerLicensingConnection")]
    public class ResetBrokerLicensingConnectionCommand : LoggingCmdletBase
    {
        /// <summary>
        /// BeginProcessing override.
        /// </summary>
        protected override void BeginProcessing()
        {
            base.BeginProcessing();
            // The reset takes no input, so it runs once in BeginProcessing whatever arrives on the
            // pipeline.
            CallProxy();
        }

        /// <summary>
        /// CallProxyLogic override.
        /// </summary>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                // The cmdlet name is passed with the logging id so the operation can be attributed
                // in the service's log.
                ReturnRecord rr = proxy.ResetBrokerLicensingConnection(SnapIn.Version, this.LoggingId, "Reset-BrokerLicensingConnection");
                if (!rr.IsSuccess)
                {
                    // Display an error.
                    PerformErrorAction(ErrorRecordForReturnRecord(rr));
                }
            }
            catch (PipelineStoppedException)
            {
                // If a pipeline is stopped there is no point in doing any more work, just
                // throw this special exception which all cmdlets must rethrow.
                throw;
            }
            catch (Exception e)
            {
                // Report an unhandled exception.
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }

        /// <summary>
        /// DoProcessRecord override.
        /// </summary>
        protected override void DoProcessRecord()
        {
        }
    }
}
