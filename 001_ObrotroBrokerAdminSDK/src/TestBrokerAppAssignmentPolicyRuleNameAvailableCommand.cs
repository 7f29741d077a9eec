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
	///  Tests whether a specified name is available for use for an application assignment policy rule. 
	/// </summary>
///
[System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll","7.42.0.0")]
[Cmdlet(VerbsDiagnostic.Test, "BrokerAppAssignmentPolicyRuleNameAvailable")]
[OutputType(new Type[] { typeof(NameAvailability) })]
public class TestBrokerAppAssignmentPolicyRuleNameAvailableCommand : CmdletBase
{
	private List<string> names;

	[Parameter(Mandatory = true, Position = 0, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
			[ValidateCharacters("")]
			[ValidateLength(1, 64)]
	public string[] Name { get; set; }


	protected override void BeginProcessing()
	{
		base.BeginProcessing();
			names = new List<string>();
	}

	protected override void DoProcessRecord()
	{
			names.AddRange(Name ?? new string[0]);
	}

	protected override void EndProcessing()
	{
		CallProxy(null);
	}

	protected override void CallProxyLogic(IBrokerAdminService proxy)
	{
				try
				{
					bool[] available;
					var result = proxy.TestChbAppAssignmentPolicyRuleNameAvailable(out available, SnapIn.Version, names.ToArray());
					if (result.IsSuccess)
					{
						for (int i = 0; i < names.Count; ++i)
						{
							WriteObject(new NameAvailability { Name = names[i], Available = available[i] });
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
		base.EndProcessing();
	}
}
}
