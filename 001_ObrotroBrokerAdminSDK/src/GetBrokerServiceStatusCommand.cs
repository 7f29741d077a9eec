/*
 * Queries the broker admin service for its status and configuration and writes them out as one
 * ServiceStatusInfo object. The base BeginProcessing runs first, then CallProxy supplies the proxy
 * that CallProxyLogic uses. All work happens once at the start, because DoProcessRecord is empty
 * and nothing is done per pipeline record.
 */
using System;
using System.Management.Automation;
using System.Collections.Generic;
using Obrotro.Fma.Sdk.Utilities.Service;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.Get, "BrokerServiceStatus")]
    [OutputType(typeof(ServiceStatusInfo))]
    public class GetBrokerServiceStatusCommand : WCFCmdletBase
    {
        /// <exclude/>
        protected override void BeginProcessing()
        {
            base.BeginProcessing();

            CallProxy();
        }

        /// <exclude/>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result;
                string dataStatus;
                Dictionary<string, string> configuration;
                // The status text and the configuration dictionary both come back through out
                // parameters, and they are wrapped and written only when the record reports
                // success.
                result = proxy.GetServiceStatus(out dataStatus, out configuration, SnapIn.Version);
                if (result.IsSuccess)
                {
                    WriteObject(new ServiceStatusInfo(dataStatus, configuration));
                }
                else
                {
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException)
            {
                // This should be rethrown such that the pipelne terminates as expected.
                // Otherwise, subsequent code will be executed, generating unpredicted results.
                throw;
            }
            catch (Exception e)
            {
                // Any other exception thrown during the call is turned into an SDK error record
                // and reported, instead of leaving the cmdlet.
                this.PerformErrorAction(this.SdkErrorRecordForException(e));
            }
        }

        /// <exclude/>
        protected override void DoProcessRecord() { }
    }
}
