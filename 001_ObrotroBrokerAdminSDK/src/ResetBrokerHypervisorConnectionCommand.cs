/*
 * Resets one hypervisor connection per input record. DoProcessRecord calls CallProxy for each
 * record, and CallProxyLogic sends the uid to the service. Success writes nothing, and failure
 * writes an error record.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// ResetBrokerHypervisorConnectionCommand.
    /// </summary>
    [OutputType(typeof(string))]
    [Cmdlet("Reset", "BrokerHypervisorConnection", DefaultParameterSetName = "ByUid")]
    public class ResetBrokerHypervisorConnectionCommand : WCFCmdletBase
    {
        #region Parameters
#pragma warning disable 1591
        /// <summary>
        /// The uid is optional here, so if it is not given the int default of 0 is sent.
        /// </summary>
        [Parameter(ParameterSetName = "ByUid", Position = 1)]
        public int HypervisorConnectionUid { get; set; }

        [Parameter(ParameterSetName = "ByObject", Position = 1, Mandatory = true, ValueFromPipeline = true)]
        public HypervisorConnection InputObject { get; set; }
#pragma warning restore 1591
        #endregion

        #region Overriden Methods

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                if (InputObject != null)
                {
                    // In the ByObject set, the piped connection's Uid replaces
                    // HypervisorConnectionUid before the call.
                    HypervisorConnectionUid = InputObject.Uid;
                }
                ReturnRecord results = proxy.ResetHypervisorConnection(SnapIn.Version, HypervisorConnectionUid);
                if (!results.IsSuccess)
                {
                    // Display an error.
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(results));
                }
            }
            catch (PipelineStoppedException)
            {
                // rethrow PipelineStoppedException
                throw;
            }
            catch (Exception e)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(e));
            }
        }
        #endregion

        #region Overriden Methods
        /// <summary>
        /// Runs once for each bound record, so piped connections are reset one at a time.
        /// </summary>
        protected override void DoProcessRecord()
        {
            this.CallProxy();
        }

      #endregion
    };
}
