namespace Obrotro.Broker.Admin.SDK {
    using System;
    using System.CodeDom.Compiler;
    using System.Linq;
    using System.Management.Automation;
    using System.Management.Automation.Runspaces;
    
    
    [GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [CmdletAttribute("Set", "BrokerMachineCatalog")]
    public class SetBrokerMachineCatalogCommand : LoggingCmdletBase {
        
        private Machine[] valueInputObject;
        
        private int valueCatalogUid;
        
        [ParameterAttribute(Mandatory=true, Position=1, ValueFromPipeline=true)]
        public Machine[] InputObject {
            get {
                return this.valueInputObject;
            }
            set {
                this.valueInputObject = value;
            }
        }
        
        [ParameterAttribute(Mandatory=true, Position=2, ValueFromPipeline=true)]
        public int CatalogUid {
            get {
                return this.valueCatalogUid;
            }
            set {
                this.valueCatalogUid = value;
            }
        }
        
        protected override void DoProcessRecord() {
            base.CallProxy(null);
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy) {
            try {
                ReturnRecord result = proxy.SetBrokerMachineCatalog(SnapIn.Version, this.InputObject.Select((Machine o) => ((IReferenceableSdkObject)(o)).GenSdkObjectReference()).ToArray(), this.CatalogUid, this.LoggingId);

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
