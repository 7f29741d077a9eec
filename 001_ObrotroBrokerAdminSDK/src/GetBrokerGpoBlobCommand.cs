namespace Obrotro.Broker.Admin.SDK
{
    using Obrotro.Fma.Sdk.Filtering;
    using System;
    using System.Management.Automation;
    
    [System.CodeDom.Compiler.GeneratedCode("E:\\work\\1cd4dc25b79d463\\Brokering\\Broker\\ConsumedSDKs\\SdkTools\\AnyCPU\\Debug\\Binaries\\SdkGenerator.dll", "7.28.0.0"), OutputType(typeof(GpoBlob))]
    [Cmdlet("Get", "BrokerGpoBlob", DefaultParameterSetName="Filter")]
    public class GetBrokerGpoBlobCommand: AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName
        { 
            get
            {
               return "GetGpoBlob" ;
            }
        }

          [Parameter(Mandatory=true, ParameterSetName="UniqueId")]
        [FilterParameter()]
        public System.Guid BlobGuid { get; set; }

    }
}
