using System;
using System.Management.Automation;
using System.Security.Permissions;
using System.CodeDom.Compiler;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// <para type="synopsis">Creates a Obrotro Local Host Cache Database.</para>
    /// <para type="description">Obtains the connection string for a Obrotro Local Host Cache Database and then calls BrokerService to create it. The name of the DB will be resolved from the BrokerService config file.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BrokerLocalDb")]
    [OutputType(typeof(string))]
    public class NewBrokerLocalDbCommand : WCFCmdletBase
    {

        #region Override the base class methods that the pipeline calls.
        /// <summary>
        /// Gets called by default for any cmdlet. Overriding CallProxyLogic() instead.
        /// </summary>
        protected override void DoProcessRecord()
        {
            // A null action sends CallProxy to the CallProxyLogic override below.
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

                string NewLocalDbResult;
                // The database name is not passed; the service resolves it and returns its result
                // through the out string.
                record = proxy.NewLocalDb(out NewLocalDbResult, Obrotro.Broker.Admin.SDK.SnapIn.Version);
                if (record.IsSuccess)
                {
                    WriteObject(NewLocalDbResult);
                }
                else
                {
                    // The result string is written even on failure, so callers get whatever the
                    // service returned, possibly null, before the error.
                    WriteObject(NewLocalDbResult);
                    PerformErrorAction(ErrorRecordForReturnRecord(record));
                }
            }
            catch (PipelineStoppedException)
            {
                // PipelineStoppedException must escape unchanged so that a Ctrl+C or a downstream
                // stop ends the pipeline.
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
