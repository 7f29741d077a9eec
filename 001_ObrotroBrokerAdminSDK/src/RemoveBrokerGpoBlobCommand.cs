namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
    
    [System.CodeDom.Compiler.GeneratedCode("E:\\work\\1cd4dc25b79d463\\Brokering\\Broker\\ConsumedSDKs\\SdkTools\\AnyCPU\\Debug\\Binaries\\SdkGenerator.dll", "7.28.0.0"), Cmdlet("Remove", "BrokerGpoBlob", DefaultParameterSetName="ByUid")]
    public class RemoveBrokerGpoBlobCommand : LoggingCmdletBase
    {
        
        [Parameter(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
        public GpoBlob[] InputObject { get; set; }
        
        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord retval = ReturnRecord.Success;
                
                string SiteParam_OPC_Str = null;
                
                SdkObjectReference SiteParam_OPC = null;
                Guid SdkReturnObjectParam_OPC;
                
                System.Collections.Generic.List<string>FilterExpElements = new System.Collections.Generic.List<string> ();
   
                System.Collections.Generic.List<object> FilterParams = new System.Collections.Generic.List<object> ();
                if ((InputObject != null))
                {
                    Guid[] UniqueIdProp_OPC = new Guid[InputObject.Length];
                    for (int i = 0; (i < InputObject.Length); i = (i + 1))
                    {
                        UniqueIdProp_OPC[i] = InputObject[i].BlobGuid;
                    }
                    retval = proxy.RemoveChbGpoBlobByUniqueId( out SdkReturnObjectParam_OPC , SnapIn.Version , SiteParam_OPC_Str , SiteParam_OPC, UniqueIdProp_OPC ,FilterExpElements.ToArray() , FilterParams.ToArray(), this.LoggingId );
                }
                if (!retval.IsSuccess)
                {
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(retval));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception ex)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(ex));
            }
        }
    }
}
