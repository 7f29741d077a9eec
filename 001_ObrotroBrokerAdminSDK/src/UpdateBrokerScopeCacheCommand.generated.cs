using System;
using System.Management.Automation;
using System.Security.Permissions;
using System.CodeDom.Compiler;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// <para type="synopsis">Forces the controller to update its scope cache.</para>
    /// <para type="description">Forces the controller to refresh its view of some database tables to reflect the latest entries in that table. This is generally not required to be called as it is the responsibility of the configuration log to notify the controller of changes to the database, however this function is offered to aid in certain debugging activities.</para>
    /// </summary>
    [Cmdlet(VerbsData.Update, "BrokerScopeCache", DefaultParameterSetName = "Refresh")]
    public class UpdateBrokerScopeCacheCommand : WCFCmdletBase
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
                string[] addedCapability;
                // The capability is checked first so that older services fail with
                // IncompatibleServerVersion instead of an unknown operation.
                record = proxy.GetBrokerServiceAddedCapability(out addedCapability, Obrotro.Broker.Admin.SDK.SnapIn.Version);
                if (!record.IsSuccess)
                {
                    ThrowTerminatingError(ErrorRecordForReturnRecord(record));
                }
                // The string must match the capability name the service advertises exactly.
                if (!addedCapability.Contains("FlushScopeCache"))
                {
                    ThrowTerminatingError(new SdkErrorRecord("IncompatibleServerVersion", ErrorCategory.InvalidOperation, null, null));
                }
                // This is called only after the capability check has passed.
                record = proxy.UpdateScopeCache(Obrotro.Broker.Admin.SDK.SnapIn.Version);
                if (!record.IsSuccess)
                {
                    ThrowTerminatingError(ErrorRecordForReturnRecord(record));
                }
            }
            catch (Exception ex)  // Catch remote exceptions and throw as appropriate terminating errors.
            {
                // There is no PipelineStoppedException pass-through here; every exception,
                // including terminating errors thrown above, is rethrown as a terminating SDK
                // error.
                ThrowTerminatingError(SdkErrorRecordForException(ex));
            }
        }
        #endregion

    }
}
