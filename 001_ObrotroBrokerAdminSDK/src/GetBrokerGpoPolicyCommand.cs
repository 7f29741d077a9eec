namespace Obrotro.Broker.Admin.SDK
{
	using Obrotro.Fma.Sdk.Filtering;
	using System;
	using System.Management.Automation;

	[System.CodeDom.Compiler.GeneratedCode("SdkGenerator", "7.42.0.0")]
	[OutputType(typeof(GpoPolicy))]
	[Cmdlet("Get","BrokerGpoPolicy", DefaultParameterSetName="Filter")]
	public class GetBrokerGpoPolicyCommand : AdvancedGetCmdletBase
	{
		protected override string RemoteOperationName { get { return "GetGpoPolicy"; } }

		[Parameter(Mandatory=true,ParameterSetName="UniqueId",Position=1)]
		[FilterParameter]
		public System.Guid PolicyGuid { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter",Position=1)]
		[FilterParameter]
		public string Name { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[FilterParameter]
		public string Description { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[FilterParameter]
		public bool IsEnabled { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[FilterParameter]
		public System.Guid PolicySetGuid { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[FilterParameter]
		public int Priority { get; set; }

		public GetBrokerGpoPolicyCommand()
		{
		}
	}
}
