using System;
using System.Management.Automation;
using System.Security.Permissions;
using System.CodeDom.Compiler;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// <para type="synopsis">Renames a Obrotro Broker Import Database.</para>
    /// <para type="description">This Cmdlet obtains the connection string for a Obrotro Broker Import Database and then calls BrokerService to rename it.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Rename, "BrokerImportDb")]
    [OutputType(typeof(string))]
    public class RenameBrokerImportDbCommand : WCFCmdletBase
    {

        #region Override the base class methods that the pipeline calls.
        /// <summary>
        /// Gets called by default for any cmdlet. Overriding CallProxyLogic() instead.
        /// </summary>
        protected override void DoProcessRecord()
        {
            // A null action runs CallProxyLogic through CallProxy.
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

                string RenameImportDbResult;
                // No new name is sent; the service chooses the target and returns its result
                // string.
                record = proxy.RenameImportDb(out RenameImportDbResult, Obrotro.Broker.Admin.SDK.SnapIn.Version);
                if (record.IsSuccess)
                {
                    WriteObject(RenameImportDbResult);
                }
                else
                {
                    // The service string is written even when the rename fails, before the error
                    // record.
                    WriteObject(RenameImportDbResult);
                    PerformErrorAction(ErrorRecordForReturnRecord(record));
                }
            }
            catch (PipelineStoppedException)
            {
                // A pipeline stop passes through untouched.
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
