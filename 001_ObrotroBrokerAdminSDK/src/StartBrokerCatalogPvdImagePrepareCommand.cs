namespace Obrotro.Broker.Admin.SDK {
    using System;
    using System.CodeDom.Compiler;
    using System.Linq;
    using System.Management.Automation;
    using System.Management.Automation.Runspaces;
    
    
    [GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [CmdletAttribute("Start", "BrokerCatalogPvdImagePrepare")]
    public class StartBrokerCatalogPvdImagePrepareCommand : LoggingCmdletBase {
        
        private Catalog[] valueInputObject;
        
        [ParameterAttribute(Mandatory=true, Position=1, ValueFromPipeline=true)]
        public Catalog[] InputObject {
            get {
                return this.valueInputObject;
            }
            set {
                this.valueInputObject = value;
            }
        }
        
        protected override void DoProcessRecord() {
            base.CallProxy(null);
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy) {
            try {
                ReturnRecord result = proxy.StartBrokerCatalogPvdImagePrepare(SnapIn.Version, this.InputObject.Select((Catalog o) => ((IReferenceableSdkObject)(o)).GenSdkObjectReference()).ToArray(), this.LoggingId);

                if (!result.IsSuccess)
                {
                    this.PerformErrorAction(ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException) {
                throw;
            }
            catch (Exception ex) {
                this.PerformErrorAction(this.SdkErrorRecordForException(ex));
            }
        }
    }
}
