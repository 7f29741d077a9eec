namespace Obrotro.Broker.Admin.SDK
{
	using System;
	using System.Collections.Generic;
	using System.Management.Automation;
	using Obrotro.Fma.Sdk.Filtering;
	using Obrotro.Fma.Sdk.Settings;
	using System.ServiceModel;
	using System.Linq;

	
	/// <summary>
	///  Creates an application assignment policy rule. 
	/// </summary>
///
[System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll","7.42.0.0")]
[OutputType(new Type[] { typeof(AppAssignmentPolicyRule) })]
[Cmdlet(VerbsCommon.New, "BrokerAppAssignmentPolicyRule")]
public class NewBrokerAppAssignmentPolicyRuleCommand : LoggingCmdletBase
{
	private string valueDescription;
	private bool setDescription;
	[Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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
	private int valueDesktopGroupUid;
	private bool setDesktopGroupUid;
	[Parameter(Mandatory = true, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
	public int DesktopGroupUid
	{
		get
		{
			return valueDesktopGroupUid;
		}
		set
		{
			valueDesktopGroupUid = value;
			setDesktopGroupUid = true;
		}
	}
	private bool valueEnabled;
	private bool setEnabled;
	[Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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
	[Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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
	[Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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
	[Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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
	[Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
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
	private string valueName;
	private bool setName;
	[Parameter(Mandatory = true, Position = 1, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
	[ValidateNotNullOrEmpty]
			[ValidateCharacters("")]
			[ValidateLength(1, 64)]
	public string Name
	{
		get
		{
			return valueName;
		}
		set
		{
			valueName = value;
			setName = true;
		}
	}


	protected override void DoProcessRecord()
	{
		CallProxy(null);
	}

	private void TimeAdjustedWriteObject(AppAssignmentPolicyRule[] objects)
	{
		foreach (AppAssignmentPolicyRule obj in objects)
		{
			WriteObject(obj);
		}
	}

	protected override void CallProxyLogic(IBrokerAdminService proxy)
	{
		List<string> properties = null;
		List<object> values = null;
		try
		{
			properties = new List<string>();
			values = new List<object>();
			if (setDescription)
			{
				properties.Add("Description");
				values.Add(valueDescription);
			}
			if (setDesktopGroupUid)
			{
				properties.Add("DesktopGroupUid");
				values.Add(valueDesktopGroupUid);
			}
			if (setEnabled)
			{
				properties.Add("Enabled");
				values.Add(valueEnabled);
			}
			if (setExcludedUserFilterEnabled)
			{
				properties.Add("ExcludedUserFilterEnabled");
				values.Add(valueExcludedUserFilterEnabled);
			}
			if (setExcludedUsers)
			{
				properties.Add("ExcludedUsers");
				values.Add((valueExcludedUsers == null) ? (null) : (valueExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()));
			}
			if (setIncludedUserFilterEnabled)
			{
				properties.Add("IncludedUserFilterEnabled");
				values.Add(valueIncludedUserFilterEnabled);
			}
			if (setIncludedUsers)
			{
				properties.Add("IncludedUsers");
				values.Add((valueIncludedUsers == null) ? (null) : (valueIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray()));
			}
			if (setName)
			{
				properties.Add("Name");
				values.Add(valueName);
			}
			
			ReturnRecord result = null;
			AppAssignmentPolicyRule sdkOutput;
			result = proxy.NewChbAppAssignmentPolicyRule(out sdkOutput, SnapIn.Version, properties.ToArray(), values.ToArray(), LoggingId);
			if (result.IsSuccess)
			{
				TimeAdjustedWriteObject(new AppAssignmentPolicyRule[]{sdkOutput});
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
