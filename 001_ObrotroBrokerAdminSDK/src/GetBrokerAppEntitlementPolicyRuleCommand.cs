namespace Obrotro.Broker.Admin.SDK
{
	using System;
	using System.Management.Automation;
	using Obrotro.Fma.Sdk.Filtering;
	using Obrotro.Fma.Sdk.Settings;
	using System.ServiceModel;

	
	/// <summary>
	///  Gets application entitlement policy rules. 
	/// </summary>
///
[System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll","7.42.0.0")]
[OutputType(new Type[] { typeof(AppEntitlementPolicyRule) })]
[Cmdlet(VerbsCommon.Get, "BrokerAppEntitlementPolicyRule", DefaultParameterSetName = "Filter")]
public class GetBrokerAppEntitlementPolicyRuleCommand : AdvancedGetCmdletBase
{
	protected override string RemoteOperationName
	{
		get
		{
			return "GetAppEntitlementPolicyRule";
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
	public string Description { get; set; }
	[Parameter(Mandatory = false, ParameterSetName = "Filter")]
	[FilterParameter]
	public int DesktopGroupUid { get; set; }
	[Parameter(Mandatory = false, ParameterSetName = "Filter")]
	[FilterParameter]
	public bool Enabled { get; set; }
	[Parameter(Mandatory = false, ParameterSetName = "Filter")]
	[FilterParameter]
	public User ExcludedUser { get; set; }
	[Parameter(Mandatory = false, ParameterSetName = "Filter")]
	[FilterParameter]
	public bool ExcludedUserFilterEnabled { get; set; }
	[Parameter(Mandatory = false, ParameterSetName = "Filter")]
	[FilterParameter]
	public User IncludedUser { get; set; }
	[Parameter(Mandatory = false, ParameterSetName = "Filter")]
	[FilterParameter]
	public bool IncludedUserFilterEnabled { get; set; }
	[Parameter(Mandatory = false, ParameterSetName = "Filter")]
	[FilterParameter]
	public LeasingBehavior LeasingBehavior { get; set; }
	[Parameter(Mandatory = false, ParameterSetName = "Filter")]
	[FilterParameter]
	public SessionReconnection SessionReconnection { get; set; }
}
}
