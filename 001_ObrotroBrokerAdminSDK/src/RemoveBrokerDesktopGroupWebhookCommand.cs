/*
 * Defines the Remove-BrokerDesktopGroupWebhook cmdlet, which deletes webhooks passed as
 * DesktopGroupWebhook objects. DoProcessRecord defers to the inherited CallProxy. The
 * CallProxyLogic override then takes an IBrokerAdminService proxy, gathers the Uid of each input
 * object and removes all of them in one RemoveChbDesktopGroupWebhookByUniqueId call. A non-success
 * ReturnRecord or a thrown exception is reported as an error record through PerformErrorAction. A
 * stopped pipeline is the exception and propagates.
 */
using System;
using System.Management.Automation;
using System.ServiceModel;
using System.Collections.Generic;
using Obrotro.Fma.Sdk.Client;
using Obrotro.Fma.ServiceCommon.Contracts.Filtering;

namespace Obrotro.Broker.Admin.SDK {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [global::System.Management.Automation.CmdletAttribute("Remove", "BrokerDesktopGroupWebhook", DefaultParameterSetName="ByUid")]
    public class RemoveBrokerDesktopGroupWebhookCommand : LoggingCmdletBase {
        
        /// <summary>
        /// Bound by position or from the pipeline. A single piped webhook arrives as a one-element
        /// array, and each piped object is processed separately.
        /// </summary>
        [global::System.Management.Automation.ParameterAttribute(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
        public DesktopGroupWebhook[] InputObject {
            get;
            set;
        }
        
        protected override void DoProcessRecord() {
            this.CallProxy(null);
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy) {
            try {
                // Starts as Success, so a null InputObject makes no remote call and raises no
                // error.
                ReturnRecord result = ReturnRecord.Success;
                // Scope, tracing id, regions and switch values are sent as null or empty arrays.
                string scope = null;
                SdkObjectReference tracingId = null;
                int negotiatedVersion;
                List<string> enabledDataDistributionRegions = new List<string>();
                List<object> switchValues = new List<object>();
                if ((this.InputObject != null)) {
                    // Only Uids go to the service. For example, inputs with Uid 4 and 9 give {4,
                    // 9}, and one call removes both. A null element throws here and is caught by
                    // the general handler below.
                    int[] itemUid = new int[this.InputObject.Length];
                    for (int i = 0; (i < this.InputObject.Length); i++) {
                        itemUid[i] = this.InputObject[i].Uid;
                    }
                    result = proxy.RemoveChbDesktopGroupWebhookByUniqueId(out negotiatedVersion, SnapIn.Version, scope, tracingId, itemUid, enabledDataDistributionRegions.ToArray(), switchValues.ToArray(), this.LoggingId);
                }
                if ((result.IsSuccess == false)) {
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException ) {
                throw ;
            }
            catch (Exception ex) {
                this.PerformErrorAction(this.SdkErrorRecordForException(ex));
            }
        }
    }
}
