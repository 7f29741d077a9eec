using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Security.Permissions;
using System.CodeDom.Compiler;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// <para type="synopsis">Deletes a Obrotro Local Host Cache Database.</para>
    /// <para type="description">Obtains the connection string for a Obrotro Local Host Cache Database and then calls BrokerService to delete it. The name of the DB will be resolved from the BrokerService config file.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BrokerLocalDb")]
    public class RemoveBrokerLocalDbCommand : WCFCmdletBase
    {

        #region Override the base class methods that the pipeline calls.
        /// <summary>
        /// Gets called by default for any cmdlet. Overriding CallProxyLogic() instead.
        /// </summary>
        protected override void DoProcessRecord()
        {
            // A null action makes CallProxy call the CallProxyLogic override.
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
                // The service removes the database it resolves itself; no name or connection
                // string is sent from here.
                record = proxy.RemoveLocalDb(Obrotro.Broker.Admin.SDK.SnapIn.Version);
                if (!record.IsSuccess)
                {
                    // The failure is reported through PerformErrorAction and no object is written.
                    PerformErrorAction(ErrorRecordForReturnRecord(record));
                }
            }
            catch (PipelineStoppedException)
            {
                // A pipeline stop is rethrown rather than reported as a cmdlet error.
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
