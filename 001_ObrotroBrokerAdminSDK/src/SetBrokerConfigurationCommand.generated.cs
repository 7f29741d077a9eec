using System;
using System.Management.Automation;
using System.Security.Permissions;
using System.CodeDom.Compiler;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// <para type="synopsis">Overrides a selection of Controller's configuration values which are defined in the Machine Configuration File (C:\ProgramData\Obrotro\Broker\Service\Config\Broker.exe.config).</para>
    /// <para type="description">Overrides a selection of Controller's configuration values which are defined in the Machine Configuration File (C:\ProgramData\Obrotro\Broker\Service\Config\Broker.exe.config).</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BrokerConfiguration")]
    public class SetBrokerConfigurationCommand : WCFCmdletBase
    {

        /// <summary>
        /// JSON object containing a collection of new values to override for Controller's config values.
        /// </summary>
        [Parameter]
        public string Configuration
        {
            get;
            set;
        }

        #region Override the base class methods that the pipeline calls.
        /// <summary>
        /// Gets called by default for any cmdlet. Overriding CallProxyLogic() instead.
        /// </summary>
        protected override void DoProcessRecord()
        {
            // A null proxy argument makes the base class fall back to CallProxyLogic, so the work
            // runs there, not here.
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
                // The configuration string goes to the service as given, with no JSON check here,
                // so a malformed value can only fail at the service.
                record = proxy.SetConfiguration(Obrotro.Broker.Admin.SDK.SnapIn.Version, Configuration);
                // A failed return record is reported through PerformErrorAction, which goes by the
                // caller's error preference, so it is not always terminating.
                if (!record.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(record));
                }
            }
            catch (PipelineStoppedException)
            {
                // A stopped pipeline is rethrown so that PowerShell can unwind; the general catch
                // below would otherwise turn it into an ordinary error.
                throw;
            }
            catch (Exception ex)
            {
                // Transport and service exceptions are turned into SDK error records with the same
                // error action as a failed return record.
                PerformErrorAction(SdkErrorRecordForException(ex));
            }
        }
        #endregion

    }
}
