namespace Obrotro.Broker.Admin.SDK
{
	using Obrotro.Fma.Sdk.Filtering;
	using System;
	using System.Management.Automation;

	[System.CodeDom.Compiler.GeneratedCode("SdkGenerator", "7.42.0.0")]
	[OutputType(typeof(GpoPolicySet))]
	[Cmdlet("Get","BrokerGpoPolicySet", DefaultParameterSetName="Filter")]
	public class GetBrokerGpoPolicySetCommand : AdvancedGetCmdletBase
	{
		protected override string RemoteOperationName { get { return "GetGpoPolicySet"; } }

		[Parameter(Mandatory=true,ParameterSetName="UniqueId",Position=1)]
		[FilterParameter]
		public System.Guid PolicySetGuid { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter",Position=1)]
		[FilterParameter]
		public string Name { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[FilterParameter]
		public string Description { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[FilterParameter]
		public bool IsAssigned { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[FilterParameter]
		public int PolicyCount { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[ValidateSet(new string[] { "SitePolicies", "DeliveryGroupPolicies", "SiteTemplates", "CustomTemplates" })]
		[FilterParameter]
		public string PolicySetType { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[FilterParameter]
		public System.Guid ScopeId { get; set; }

		[Parameter(Mandatory=false,ParameterSetName="Filter")]
		[FilterParameter]
		public string ScopeName { get; set; }

		public GetBrokerGpoPolicySetCommand()
		{
		}
	}
}
