namespace Obrotro.Broker.Admin.SDK
{
	using System;
	using System.Management.Automation;
	using Obrotro.Fma.Sdk.Filtering;
	using Obrotro.Fma.Sdk.Settings;
	using System.ServiceModel;
	using System.Linq;

	
	/// <summary>
	///  Modifies the attributes of an application assignment policy rule.  This verb sets the specified attributes of an app assignment policy rule using the unique identifier or name of an app assignment policy rule, or specifies an app assignment policy rule using pipeline input. 
	/// </summary>
///
[System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll","7.42.0.0")]
[OutputType(new Type[] { typeof(AppAssignmentPolicyRule) })]
[Cmdlet(VerbsCommon.Set, "BrokerAppAssignmentPolicyRule", DefaultParameterSetName = "ByUid")]
public class SetBrokerAppAssignmentPolicyRuleCommand : LoggingCmdletBase
{
	[Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
	public AppAssignmentPolicyRule[] InputObject { get; set; }
	[Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
	public string Name { get; set; }
	private bool valSilent = true;
	[Parameter(Mandatory = false)]
	public SwitchParameter PassThru
	{
		get
		{
			return !valSilent;
		}
		set
		{
			valSilent = !value;
		}
	}


	private User[] valueAddExcludedUsers;
	private bool setAddExcludedUsers;
	[Parameter(Mandatory = false)]
	public User[] AddExcludedUsers
	{
		get
		{
			return valueAddExcludedUsers;
		}
		set
		{
			valueAddExcludedUsers = value;
			setAddExcludedUsers = true;
		}
	}
	private User[] valueAddIncludedUsers;
	private bool setAddIncludedUsers;
	[Parameter(Mandatory = false)]
	public User[] AddIncludedUsers
	{
		get
		{
			return valueAddIncludedUsers;
		}
		set
		{
			valueAddIncludedUsers = value;
			setAddIncludedUsers = true;
		}
	}
	private string valueDescription;
	private bool setDescription;
	[Parameter(Mandatory = false)]
			[ValidateCharacters("")]
			[ValidateLengthAllowNull(0, 512)]
	public string Description
	{
		get
		{
			return valueDescription;
		}
		set
		{
			valueDescription = value;
			setDescription = true;
		}
	}
	private bool valueEnabled;
	private bool setEnabled;
	[Parameter(Mandatory = false)]
	public bool Enabled
	{
		get
		{
			return valueEnabled;
		}
		set
		{
			valueEnabled = value;
			setEnabled = true;
		}
	}
	private bool valueExcludedUserFilterEnabled;
	private bool setExcludedUserFilterEnabled;
	[Parameter(Mandatory = false)]
	public bool ExcludedUserFilterEnabled
	{
		get
		{
			return valueExcludedUserFilterEnabled;
		}
		set
		{
			valueExcludedUserFilterEnabled = value;
			setExcludedUserFilterEnabled = true;
		}
	}
	private User[] valueExcludedUsers;
	private bool setExcludedUsers;
	[Parameter(Mandatory = false)]
	public User[] ExcludedUsers
	{
		get
		{
			return valueExcludedUsers;
		}
		set
		{
			valueExcludedUsers = value;
			setExcludedUsers = true;
		}
	}
	private bool valueIncludedUserFilterEnabled;
	private bool setIncludedUserFilterEnabled;
	[Parameter(Mandatory = false)]
	public bool IncludedUserFilterEnabled
	{
		get
		{
			return valueIncludedUserFilterEnabled;
		}
		set
		{
			valueIncludedUserFilterEnabled = value;
			setIncludedUserFilterEnabled = true;
		}
	}
	private User[] valueIncludedUsers;
	private bool setIncludedUsers;
	[Parameter(Mandatory = false)]
	public User[] IncludedUsers
	{
		get
		{
			return valueIncludedUsers;
		}
		set
		{
			valueIncludedUsers = value;
			setIncludedUsers = true;
		}
	}
	private User[] valueRemoveExcludedUsers;
	private bool setRemoveExcludedUsers;
	[Parameter(Mandatory = false)]
	public User[] RemoveExcludedUsers
	{
		get
		{
			return valueRemoveExcludedUsers;
		}
		set
		{
			valueRemoveExcludedUsers = value;
			setRemoveExcludedUsers = true;
		}
	}
	private User[] valueRemoveIncludedUsers;
	private bool setRemoveIncludedUsers;
	[Parameter(Mandatory = false)]
	public User[] RemoveIncludedUsers
	{
		get
		{
			return valueRemoveIncludedUsers;
		}
		set
		{
			valueRemoveIncludedUsers = value;
			setRemoveIncludedUsers = true;
		}
	}



	protected override void DoProcessRecord()
	{
		CallProxy(null);
	}

	protected override void CallProxyLogic(IBrokerAdminService proxy)
	{
				try
				{
					var result = ReturnRecord.Success;
					AppAssignmentPolicyRule[] sdkOutput = null;
					int sdkResultId;

			if (InputObject != null)
			{
				int[] uids = new int[InputObject.Length];
				for (int i = 0; i < InputObject.Length; ++i)
				{
					uids[i] = InputObject[i].Uid;
				}
				result = proxy.SetChbAppAssignmentPolicyRuleByUniqueId(out sdkResultId, out sdkOutput, SnapIn.Version, setAddExcludedUsers, (valueAddExcludedUsers == null) ? (null) : (valueAddExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()), setAddIncludedUsers, (valueAddIncludedUsers == null) ? (null) : (valueAddIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()), setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, (valueExcludedUsers == null) ? (null) : (valueExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()), setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, (valueIncludedUsers == null) ? (null) : (valueIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()), false, null, setRemoveExcludedUsers, (valueRemoveExcludedUsers == null) ? (null) : (valueRemoveExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()), setRemoveIncludedUsers, (valueRemoveIncludedUsers == null) ? (null) : (valueRemoveIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()), uids, valSilent, LoggingId);
			} 
			else
			{
				result = proxy.SetChbAppAssignmentPolicyRuleByName(out sdkResultId, out sdkOutput, SnapIn.Version, setAddExcludedUsers, (valueAddExcludedUsers == null) ? (null) : (valueAddExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()), setAddIncludedUsers, (valueAddIncludedUsers == null) ? (null) : (valueAddIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()), setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, (valueExcludedUsers == null) ? (null) : (valueExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()), setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, (valueIncludedUsers == null) ? (null) : (valueIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()), false, null, setRemoveExcludedUsers, (valueRemoveExcludedUsers == null) ? (null) : (valueRemoveExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()), setRemoveIncludedUsers, (valueRemoveIncludedUsers == null) ? (null) : (valueRemoveIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()), Name, valSilent, LoggingId);
			}
					if (result.IsSuccess)
					{
						if (sdkOutput != null)
						{
							WriteObject(sdkOutput, true);
						}
					}
					else
					{
						PerformErrorAction(ErrorRecordForReturnRecord(result));
					}
				}
				catch (PipelineStoppedException)
				{
					throw;
				}
				catch (Exception ex)
				{
					PerformErrorAction(SdkErrorRecordForException(ex));
				}
	}
}
}
