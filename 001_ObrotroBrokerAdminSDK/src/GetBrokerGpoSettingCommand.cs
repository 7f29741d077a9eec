namespace Obrotro.Broker.Admin.SDK
{
	using Obrotro.Fma.Sdk.Filtering;
	using System;
	using System.Management.Automation;

	[System.CodeDom.Compiler.GeneratedCode("SdkGenerator", "7.42.0.0")]
	[OutputType(typeof(GpoSetting))]
	[Cmdlet("Get","BrokerGpoSetting", DefaultParameterSetName="Filter")]
	public class GetBrokerGpoSettingCommand : AdvancedGetCmdletBase
	{
		protected override string RemoteOperationName { get { return "GetGpoSetting"; } }

		[Parameter(Mandatory=true,ParameterSetName="UniqueId",Position=1)]
		[FilterParameter]
		public System.Guid SettingGuid { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter",Position=1)]
		[FilterParameter]
		public string SettingName { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[FilterParameter]
		public System.Guid PolicyGuid { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[FilterParameter]
		public string SettingValue { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[FilterParameter]
		public bool UseDefault { get; set; }

		public GetBrokerGpoSettingCommand()
		{
		}
	}
}
