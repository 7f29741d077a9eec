namespace Obrotro.Broker.Admin.SDK
{
    using System.CodeDom.Compiler;
    using System.Management.Automation;
    using Obrotro.Fma.Sdk.Filtering;

    [GeneratedCode("SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(ConfigurationSlot))]
    [Cmdlet("Get", "BrokerConfigurationSlot", DefaultParameterSetName = "Filter")]
    public class GetBrokerConfigurationSlotCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName
        {
            get
            {
                return "GetConfigurationSlot";
            }
        }

        [Parameter(Mandatory = true, ParameterSetName = "UniqueId", Position = 1)]
        [FilterParameter]
        public int Uid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter", Position = 1)]
        [FilterParameter]
        public string Name { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string Metadata { get; set; }
    }
}
