using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Security.Permissions;
using System.CodeDom.Compiler;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// <para type="synopsis">Deletes a Obrotro Broker Import Database.</para>
    /// <para type="description">Obtains the connection string for a Obrotro Broker Import Database and then calls BrokerService to delete it.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BrokerImportDb")]
    public class RemoveBrokerImportDbCommand : WCFCmdletBase
    {

        #region Override the base class methods that the pipeline calls.
        /// <summary>
        /// Gets called by default for any cmdlet. Overriding CallProxyLogic() instead.
        /// </summary>
        protected override void DoProcessRecord()
        {
            // CallProxy with null runs CallProxyLogic.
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
                // The service identifies the import database itself; only the snap-in version is
                // sent.
                record = proxy.RemoveImportDb(Obrotro.Broker.Admin.SDK.SnapIn.Version);
                if (!record.IsSuccess)
                {
                    // A failure is reported per the error action preference; success writes
                    // nothing.
                    PerformErrorAction(ErrorRecordForReturnRecord(record));
                }
            }
            catch (PipelineStoppedException)
            {
                // PipelineStoppedException is rethrown to preserve PowerShell's stop semantics.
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
