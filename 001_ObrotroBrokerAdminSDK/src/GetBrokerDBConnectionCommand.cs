/*
 * Fetches the broker's data store connection string through the admin service proxy and writes it
 * to the pipeline as a single string. BeginProcessing runs the base setup and then CallProxy,
 * which hands a proxy to CallProxyLogic. A failed return record, or any exception other than a
 * pipeline stop, is reported through PerformErrorAction.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.Get, "BrokerDBConnection")]
    [OutputType(typeof(string))]
    public class GetBrokerDBConnectionCommand : WCFCmdletBase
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
                string dataStoreConnection;
                // The connection string arrives in the out parameter, and the returned record only
                // says whether the call succeeded, so the string is written only on success.
                result = proxy.GetDBConnection(out dataStoreConnection, SnapIn.Version);
                if (result.IsSuccess)
                {
                    WriteObject(dataStoreConnection);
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
                this.PerformErrorAction(this.SdkErrorRecordForException(e));
            }
        }

        /// <exclude/>
        protected override void DoProcessRecord() { }
    }
}
