using System;
using System.Management.Automation;
using System.Security.Permissions;
using System.CodeDom.Compiler;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// <para type="synopsis">Resets a Local Host Cache Database.</para>
    /// <para type="description">This Cmdlet gets the connection string for a Local Host Cache Database and then calls BrokerService to reset it. The name of the DB will be resolved from the BrokerService config file.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Reset, "BrokerLhcDbInstance")]
    [OutputType(typeof(string))]
    public class ResetBrokerLhcDbInstanceCommand : WCFCmdletBase
    {

        #region Override the base class methods that the pipeline calls.
        /// <summary>
        /// Gets called by default for any cmdlet. Overriding CallProxyLogic() instead.
        /// </summary>
        protected override void DoProcessRecord()
        {
            // CallProxy with null runs CallProxyLogic against the service proxy.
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
                // The cmdlet takes no parameters; the service picks the database to reset.
                record = proxy.ResetLhcDbInstance(Obrotro.Broker.Admin.SDK.SnapIn.Version);
                if (!record.IsSuccess)
                {
                    // Nothing is written on success, so only failures produce pipeline output.
                    PerformErrorAction(ErrorRecordForReturnRecord(record));
                }
            }
            catch (PipelineStoppedException)
            {
                // This is rethrown so the general handler does not swallow a pipeline stop.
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
