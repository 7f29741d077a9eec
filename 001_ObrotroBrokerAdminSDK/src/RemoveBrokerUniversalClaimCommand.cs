/*
 * Defines the Remove-BrokerUniversalClaim cmdlet, which deletes the universal claims given as
 * InputObject. CallProxyLogic collects each object's Claim string as its unique id. It then
 * removes them all in one RemoveChbUniversalClaimByUniqueId call, passing empty property arrays
 * and a null object reference. A failed ReturnRecord, or any exception other than a pipeline stop,
 * is reported through PerformErrorAction.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using Obrotro.Broker.Admin.SDK;
    using System.Collections.Generic;
    using System.Linq;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Remove", "BrokerUniversalClaim", DefaultParameterSetName="ByUid")]
    public class RemoveBrokerUniversalClaimCommand : LoggingCmdletBase
    {        
        [Parameter(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=false)]
        public UniversalClaim[] InputObject { get; set; }
        
        protected override void DoProcessRecord()
        {
            this.CallProxy(null);
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                // Success by default, so a null InputObject makes no service call and reports
                // nothing.
                ReturnRecord rv = ReturnRecord.Success;
                string notificationPos;
                SdkObjectReference logRef = null;
                List<string> keysForPartProperties = new List<string>();
                List<object> valuesForPartProperties = new List<object>();
                if (this.InputObject != null)
                {
                    // Claims are keyed by their Claim string, so the id array holds strings, and
                    // the claim at index i supplies id i.
                    string[] uidsForInputObject1 = new string[this.InputObject.Length];
                    for (int i = 0; i < this.InputObject.Length; i++)
                    {
                        uidsForInputObject1[i] = this.InputObject[i].Claim;
                    }
                    // All ids go into a single call, so one ReturnRecord covers the whole batch.
                    rv = proxy.RemoveChbUniversalClaimByUniqueId(out notificationPos, SnapIn.Version, null, logRef, uidsForInputObject1, keysForPartProperties.ToArray(), valuesForPartProperties.ToArray(), this.LoggingId);
                }
                if (!rv.IsSuccess)
                {
                    this.PerformErrorAction(ErrorRecordForReturnRecord(rv));
                }
            }
            catch(PipelineStoppedException)
            {
                // Pipeline stops propagate unchanged instead of being logged as errors.
                throw;
            }
            catch(Exception e)
            {
                // Other exceptions are wrapped as SDK error records.
                this.PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
