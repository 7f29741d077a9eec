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
	///  Removes an application assignment policy rule. 
	/// </summary>
///
[System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll","7.42.0.0")]
[Cmdlet(VerbsCommon.Remove, "BrokerAppAssignmentPolicyRule", DefaultParameterSetName = "ByUid")]
public class RemoveBrokerAppAssignmentPolicyRuleCommand : LoggingCmdletBase
{
	[Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
	public AppAssignmentPolicyRule[] InputObject { get; set; }
	[Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
	public string Name { get; set; }


	protected override void DoProcessRecord()
	{
		CallProxy(null);
	}

	protected override void CallProxyLogic(IBrokerAdminService proxy)
	{
				try
				{
					var result = ReturnRecord.Success;
					string sdkInput = null;
					SdkObjectReference sdkInputRef = null;
					int sdkResultId;
					List<string> properties = new List<string>();
					List<object> values = new List<object>();

			if (InputObject != null)
			{
				int[] uids = new int[InputObject.Length];
				for (int i = 0; i < InputObject.Length; ++i)
				{
					uids[i] = InputObject[i].Uid;
				}
				result = proxy.RemoveChbAppAssignmentPolicyRuleByUniqueId(out sdkResultId, SnapIn.Version, sdkInput, sdkInputRef, uids, properties.ToArray(), values.ToArray(), LoggingId);
			} 
			else
			{
				result = proxy.RemoveChbAppAssignmentPolicyRuleByName(out sdkResultId, SnapIn.Version, sdkInput, sdkInputRef, Name, properties.ToArray(), values.ToArray(), LoggingId);
			}
					if (!result.IsSuccess)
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
