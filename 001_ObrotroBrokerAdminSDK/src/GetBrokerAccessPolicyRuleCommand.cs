namespace Obrotro.Broker.Admin.SDK
{
	using System.Management.Automation;
	using System.Management.Automation.Runspaces;
	using Obrotro.Fma.Sdk;
	using Obrotro.Fma.Sdk.Filtering;
	using Obrotro.Fma.Sdk.Metadata;
    using Obrotro.Fma.Sdk.Wcf;
	using Obrotro.Xaxd.Wcf.Core;

	/// <summary>
	/// Execute a Get BrokerAccessPolicyRule operation.<br />This cmdlet returns a collection of access policy rules on the controller, filtered by specified criteria.
	/// </summary>
	/// <example>
    ///     <code>$Output = Get-BrokerAccessPolicyRule</code>
    ///     <para>This example uses the default filter which is no filtering - it returns all the access policy rules on the controller.</para>
	/// </example>
	/// <example>
    ///     <code>$Output = Get-BrokerAccessPolicyRule -Enabled $true</code>
    ///     <para>This example filters the results on the controller, by specifying which access policy rules will be returned.<br />In this example all access policy rules that are enabled will be returned.</para>
	/// </example>
	/// <example>
    ///     <code>$Output = Get-BrokerAccessPolicyRule -Enabled $true -MaxRecordCount 1000</code>
    ///     <para>This example filters the results on the controller and specifies that up to 1000 records should be returned from the controller.<br />In this example all access policy rules that are enabled will be returned up to a limit of 1000.</para>
	/// </example>
	[Cmdlet(VerbsCommon.Get, "BrokerAccessPolicyRule", DefaultParameterSetName="Filter")]
	[OutputType(typeof(AccessPolicyRule))]
	[System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
	public class GetBrokerAccessPolicyRuleCommand : AdvancedGetCmdletBase
	{
		#region Common - OVERRIDES AdvancedGetCmdletBase
		protected override string RemoteOperationName
		{
			get { return "GetAccessPolicyRule"; }
		}
		#endregion
		/// <summary>
		/// The unique UID of the access policy rule (of DesktopGroupBrokerAccessPolicyRule object type).
		/// </summary>
		[Parameter(Mandatory=true, ParameterSetName="UniqueId", Position=1)]
		[FilterParameter]
		public int Uid { get; set; }
		/// <summary>
		/// The name of the access policy rule (of DesktopGroupBrokerAccessPoliceRule object type).
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter", Position=1)]
		[FilterParameter]
		public string Name { get; set; }
		/// <summary>
		/// The filter to decide which type of connections are allowed when user gets access to the delivery group. All, Via HDX or Via VDA
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public AllowedConnection AllowedConnections { get; set; }
		/// <summary>
		/// The filter to decide which type of users are allowed to get access to the delivery group. Any authenticated users or anonymous users.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public AllowedUser AllowedUsers { get; set; }
		/// <summary>
		/// The description for the access policy rule (of DesktopGroupBrokerAccessPolicyRule object type).
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public string Description { get; set; }
		/// <summary>
		/// The name of the associated delivery group for the access policy rule.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public string DesktopGroupName { get; set; }
		/// <summary>
		/// The UID of the associated delivery group for the access policy rule.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public int DesktopGroupUid { get; set; }
		/// <summary>
		/// True if access policy rule enabled, False otherwise.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public bool Enabled { get; set; }
		/// <summary>
		/// True If the filter including client computer's IP address is enabled when user gets permission to launch a desktop, False otherwise.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public bool ExcludedClientIPFilterEnabled { get; set; }
		/// <summary>
		/// The name of the excluded client computers for access policy.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public string ExcludedClientName { get; set; }
		/// <summary>
		/// True If the filter including client computer's name is enabled when user gets permission to launch a desktop, False otherwise.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public bool ExcludedClientNameFilterEnabled { get; set; }
		/// <summary>
		/// True If the filter including smart access tags is enabled when user gets permission to launch a desktop, False otherwise.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public bool ExcludedSmartAccessFilterEnabled { get; set; }
		/// <summary>
		/// The smart access tags of the excluded client computers for access policy.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public string ExcludedSmartAccessTag { get; set; }
		/// <summary>
		/// The excluded user for access policy.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public User ExcludedUser { get; set; }
		/// <summary>
		/// True If the filter including users is enabled when user tries to a desktop, False otherwise.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public bool ExcludedUserFilterEnabled { get; set; }
		/// <summary>
		/// True if the filter including client computer's IP address is enabled when user tries to launch a desktop, False otherwise.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public bool IncludedClientIPFilterEnabled { get; set; }
		/// <summary>
		/// The name of the included client computers for access policy.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public string IncludedClientName { get; set; }
		/// <summary>
		/// True If the filter including client computer's name is enabled when user tries to launch a desktop, False otherwise.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public bool IncludedClientNameFilterEnabled { get; set; }
		/// <summary>
		/// True if the filter including smart access tags is enabled when user tries to launch a desktop, False otherwise.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public bool IncludedSmartAccessFilterEnabled { get; set; }
		/// <summary>
		/// The filter type for smart access tags.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[ValidateSet("MatchAny", "MatchAll")]
		[FilterParameter]
		public string IncludedSmartAccessFilterType { get; set; }
		/// <summary>
		/// The included smart access tags for access policy.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public string IncludedSmartAccessTag { get; set; }
		/// <summary>
		/// The included user for access policy.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public User IncludedUser { get; set; }
		/// <summary>
		/// True if the filter including users is enabled when user tries to launch a desktop, False otherwise.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public bool IncludedUserFilterEnabled { get; set; }
		/// <summary>
		/// The key-value pairs containing additional metadata associated with the AccessPolicyRule.
		/// </summary>
		[Parameter(Mandatory=false, ParameterSetName="Filter")]
		[FilterParameter]
		public string Metadata { get; set; }
	}
}
