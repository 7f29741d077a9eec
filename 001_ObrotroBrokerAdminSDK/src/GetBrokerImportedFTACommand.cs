using System.Management.Automation;
using System.CodeDom.Compiler;
using Obrotro.Fma.Sdk.Filtering;
using Obrotro.Fma.Sdk.ODataService;


namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.Get, "BrokerImportedFTA", DefaultParameterSetName="Filter")]
    [OutputType(typeof(ImportedFTA))]
    [GeneratedCode("SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerImportedFTACommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName
        {
            get { return "GetImportedFTA"; }
        }



        #region Filter properties
        [Parameter(Mandatory=true, ParameterSetName="UniqueId", Position=1, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public int Uid { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", Position=1, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string ExtensionName { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string ContentType { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string Description { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public int DesktopGroupUid { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string Edit { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string EditArguments { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string EditExecutableName { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string HandlerName { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string Open { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string OpenArguments { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string OpenExecutableName { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string PerceivedType { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string Print { get; set; }

        [Parameter(Mandatory=false, ParameterSetName="Filter", ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
        [FilterParameter]
        public string PrintTo { get; set; }





        #endregion

    }
}
