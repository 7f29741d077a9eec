using System;
using System.Management.Automation;
using Obrotro.Broker.Admin.SDK;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// 
	///         The Remove-BrokerAccessPolicyRule cmdlet deletes an access policy rule.
	///         
	///         Remove-BrokerAccessPolicyRule
	///         -InputObject &lt;AccessPolicyRule[]&gt;
	///         [-AdminAddress &lt;String&gt;]
	///         [-LoggingId &lt;Guid&gt;]
	///         
	///         Remove-BrokerAccessPolicyRule
	///         -Name &lt;String&gt;
	///         [-AdminAddress &lt;String&gt;]
	///         [-LoggingId &lt;Guid&gt;]
	/// 
	/// </summary>
	[Cmdlet(VerbsCommon.Remove, "BrokerAccessPolicyRule", DefaultParameterSetName = "ByUid")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
	public class RemoveBrokerAccessPolicyRuleCommand : LoggingCmdletBase
	{
        public RemoveBrokerAccessPolicyRuleCommand()
        {
        }

		/// <summary>
		/// The InputObject parameter object(s) on which to operate.
		/// </summary>
		[Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public AccessPolicyRule[] InputObject { get; set; }

		/// <summary>
		/// The Name parameter specifies the policy rule's unique name.
		/// </summary>
		[Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        public string Name { get; set; }

        protected override void DoProcessRecord()
        {
            CallProxy(proxy =>
            {
                CallProxyLogic(proxy);
            });
        }

		/// <summary>
		/// Run the command, calling the SDK and write the returned object(s) or error(s).
		/// </summary>
		/// <param name="proxy">Proxy to communicate with the remote server.</param>
		protected override void CallProxyLogic(IBrokerAdminService proxy)
		{
			try
			{
				// This cmdlet supports multiple sets of input object to process the command.
				ReturnRecord result = ReturnRecord.Success;
				string schemaRelativePath = null;
				SdkObjectReference adminFolderRef = null;
				int taskId;
				var operators = new System.Collections.Generic.List<string>();
				var arguments = new System.Collections.Generic.List<object>();
				if (InputObject != null)
				{
					var tempLocal1 = new int[InputObject.Length];
					for (int i = 0; i < InputObject.Length; i++)
					{
						tempLocal1[i] = InputObject[i].Uid;
					}

					result = proxy.RemoveChbAccessPolicyRuleByUniqueId(out taskId, SnapIn.Version, schemaRelativePath, adminFolderRef, tempLocal1, operators.ToArray(), arguments.ToArray(), LoggingId);
				}
				else
				{
					result = proxy.RemoveChbAccessPolicyRuleByName(out taskId, SnapIn.Version, schemaRelativePath, adminFolderRef, Name, operators.ToArray(), arguments.ToArray(), LoggingId);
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
			catch (Exception e)
			{
				PerformErrorAction(SdkErrorRecordForException(e));
			}
		}
	}
}
