namespace Obrotro.Broker.Admin.SDK
{
	using System;
	using System.Management.Automation;
	using Obrotro.Fma.Sdk.Filtering;
	using Obrotro.Fma.Sdk.Settings;
	using System.ServiceModel;

	
	/// <summary>
	///  Renames an application assignment policy rule. 
	/// </summary>
///
[System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll","7.42.0.0")]
[OutputType(new Type[] { typeof(AppAssignmentPolicyRule) })]
[Cmdlet(VerbsCommon.Rename, "BrokerAppAssignmentPolicyRule", DefaultParameterSetName = "ByUid")]
public class RenameBrokerAppAssignmentPolicyRuleCommand : LoggingCmdletBase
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

	[Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 2)]
	[Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 2)]
	[ValidateNotNullOrEmpty]
			[ValidateCharacters("")]
			[ValidateLength(1, 64)]
	public string NewName { get; set; }


	protected override void DoProcessRecord()
	{
		CallProxy(null);
	}

	protected override void CallProxyLogic(IBrokerAdminService proxy)
	{
				try
				{
					var result = ReturnRecord.Success;
					int sdkResultId;
					AppAssignmentPolicyRule[] sdkOutput = null;

			if (InputObject != null)
			{
				int[] uids = new int[InputObject.Length];
				for (int i = 0; i < InputObject.Length; ++i)
				{
					uids[i] = InputObject[i].Uid;
				}
				result = proxy.SetChbAppAssignmentPolicyRuleByUniqueId(out sdkResultId, out sdkOutput, SnapIn.Version, false, null, false, null, false, null, false, false, false, false, false, null, false, false, false, null, true, NewName, false, null, false, null, uids, valSilent, LoggingId);
			} 
			else
			{
				result = proxy.SetChbAppAssignmentPolicyRuleByName(out sdkResultId, out sdkOutput, SnapIn.Version, false, null, false, null, false, null, false, false, false, false, false, null, false, false, false, null, true, NewName, false, null, false, null, Name, valSilent, LoggingId);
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
