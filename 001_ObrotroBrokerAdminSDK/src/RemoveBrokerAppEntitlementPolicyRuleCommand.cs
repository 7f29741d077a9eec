/*
 * Deletes app entitlement policy rules through the broker admin service. The rules are chosen
 * either by the Uids of rule objects or by a rule name, and nothing is written on success. The
 * ByUid and ByName parameter sets choose the input. CallProxyLogic tells them apart by whether
 * InputObject is null and makes one remove call for whatever is bound. Failures from the return
 * record or from exceptions go to PerformErrorAction, and a stopped pipeline is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.Remove, "BrokerAppEntitlementPolicyRule", DefaultParameterSetName = "ByUid")]
    public class RemoveBrokerAppEntitlementPolicyRuleCommand : LoggingCmdletBase
    {
        #region Public Parameters
        [Parameter(Mandatory = true, ParameterSetName = "ByUid", Position = 1, ValueFromPipeline = true)]
        public AppEntitlementPolicyRule[] InputObject { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = "ByName", Position = 1, ValueFromPipelineByPropertyName = true)]
        public String Name { get; set; }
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
                // The test-only id, parent reference and pass-through lists are sent as null or
                // empty on both paths.
                String testOnlyId = null;
                SdkObjectReference parentObj = null;
                Int32 outputRecordId;
                List<String> passThruFields = new List<String>();
                List<Object> passThruValues = new List<Object>();

                if (InputObject != null)
                {
                    // Collects the Uid of every rule in InputObject so that all of them go in one
                    // call. For -InputObject $a,$b with Uids 3 and 8, the service receives [3, 8].
                    Int32[] uids = new Int32[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        uids[i] = InputObject[i].Uid;
                    }
                    returnRecord = proxy.RemoveChbAppEntitlementPolicyRuleByUniqueId(out outputRecordId, SnapIn.Version, testOnlyId, parentObj, uids, passThruFields.ToArray(), passThruValues.ToArray(), LoggingId);
                }
                else
                {
                    // ByName path: the name goes to the service exactly as bound.
                    returnRecord = proxy.RemoveChbAppEntitlementPolicyRuleByName(out outputRecordId, SnapIn.Version, testOnlyId, parentObj, Name, passThruFields.ToArray(), passThruValues.ToArray(), LoggingId);
                }

                // Success produces no pipeline output. Only a failed return record reaches the
                // error path.
                if (!returnRecord.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
                }
            }
            catch (PipelineStoppedException)
            {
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
