using System;
using System.Management.Automation;
using System.Security.Permissions;
using System.CodeDom.Compiler;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// <para type="synopsis">Creates a Obrotro Broker Import Database.</para>
    /// <para type="description">Obtains the connection string for a Obrotro Broker Import Database and then calls BrokerService to create it.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BrokerImportDb")]
    [OutputType(typeof(string))]
    public class NewBrokerImportDbCommand : WCFCmdletBase
    {

        #region Override the base class methods that the pipeline calls.
        /// <summary>
        /// Gets called by default for any cmdlet. Overriding CallProxyLogic() instead.
        /// </summary>
        protected override void DoProcessRecord()
        {
            // CallProxy with null runs CallProxyLogic below.
            CallProxy(null);
        }


        /// <summary>
        /// Performs the operation(s) that sets the desired output in the pipeline.
        /// </summary>
        /// <param name="proxy">proxy parameter of type IBrokerAdminService</param>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord record;

                string NewImportDbResult;
                // The service returns its result through the out string; only the snap-in version
                // is sent.
                record = proxy.NewImportDb(out NewImportDbResult, Obrotro.Broker.Admin.SDK.SnapIn.Version);
                if (record.IsSuccess)
                {
                    WriteObject(NewImportDbResult);
                }
                else
                {
                    // The result is written before the error is raised, so a partial result still
                    // reaches the pipeline.
                    WriteObject(NewImportDbResult);
                    PerformErrorAction(ErrorRecordForReturnRecord(record));
                }
            }
            catch (PipelineStoppedException)
            {
                // This is rethrown so that stopping the pipeline is not converted into an error
                // record.
                throw;
            }
            catch (Exception ex)
            {
                PerformErrorAction(SdkErrorRecordForException(ex));
            }
        }
        #endregion

    }
}
