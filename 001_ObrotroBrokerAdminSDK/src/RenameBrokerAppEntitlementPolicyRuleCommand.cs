/*
 * Renames app entitlement policy rules, chosen by rule objects or by name. It calls the same
 * set-by-Uid and set-by-name service methods that the set command uses for other properties. Every
 * other property slot in those calls carries a false flag, so the new name is the only value
 * marked as supplied. Any rules the service returns are written to the pipeline. PassThru only
 * changes the silent flag sent with the request.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [OutputType(typeof(AppEntitlementPolicyRule))]
    [Cmdlet(VerbsCommon.Rename, "BrokerAppEntitlementPolicyRule", DefaultParameterSetName = "ByUid")]
    public class RenameBrokerAppEntitlementPolicyRuleCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Starts as true, and PassThru is its inverse, so -PassThru sends false in the silent
        /// argument.
        /// </summary>
        private bool valSilent = true;

        #region Public Parameters
        [Parameter(Mandatory = true, ParameterSetName = "ByUid", Position = 1, ValueFromPipeline = true)]
        public AppEntitlementPolicyRule[] InputObject { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = "ByName", Position = 1, ValueFromPipelineByPropertyName = true)]
        public String Name { get; set; }

        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru
        {
            get
            {
                return !valSilent;
            }
            set
            {
                valSilent = !value;
            }
        }

        /// <summary>
        /// Belongs to both parameter sets at position 2, after the rule selector. It must be 1 to
        /// 64 characters long.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByName", Position = 2)]
        [Parameter(Mandatory = true, ParameterSetName = "ByUid", Position = 2)]
        [ValidateNotNullOrEmpty]
        [ValidateLength(1, 64)]
        [ValidateCharacters("")]
        public String NewName { get; set; }
        #endregion

        #region Protected methods
        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }
        #endregion

        #region IServiceProxy members
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord returnRecord = ReturnRecord.Success;
                Int32 outputRecordId;
                AppEntitlementPolicyRule[] outputObject;

                if (InputObject != null)
                {
                    Int32[] uids = new Int32[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        uids[i] = InputObject[i].Uid;
                    }
                    // Flags and values alternate in this argument list. Each false flag pairs with
                    // a placeholder such as null, false, LeasingBehavior.Allowed or
                    // SessionReconnection.Always. Only the true flag before NewName marks a value
                    // as supplied. The argument order must stay the same as in the set command's
                    // call to the same method.
                    returnRecord = proxy.SetChbAppEntitlementPolicyRuleByUniqueId(out outputRecordId, out outputObject, SnapIn.Version, false, null, false, null, false, null, false, false, false, false, false, null, false, false, false, null, false, LeasingBehavior.Allowed, true, NewName, false, null, false, null, false, SessionReconnection.Always, uids, valSilent, LoggingId);
                }
                else
                {
                    returnRecord = proxy.SetChbAppEntitlementPolicyRuleByName(out outputRecordId, out outputObject, SnapIn.Version, false, null, false, null, false, null, false, false, false, false, false, null, false, false, false, null, false, LeasingBehavior.Allowed, true, NewName, false, null, false, null, false, SessionReconnection.Always, Name, valSilent, LoggingId);
                }

                if (returnRecord.IsSuccess)
                {
                    // Output is written only when the service returned an array. Passing true to
                    // WriteObject emits each rule as a separate pipeline item rather than the
                    // array as one object.
                    if (outputObject != null)
                    {
                        this.WriteObject(outputObject, true);
                    }
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
                }
            }
            catch (PipelineStoppedException)
            {
                // Rethrown so that a stopped pipeline is not reported as an ordinary error.
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
        #endregion
    }
}
