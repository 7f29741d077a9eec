using System;
using System.Management.Automation;
using Obrotro.Broker.Admin.SDK;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// 
	///         The Rename-BrokerAccessPolicyRule cmdlet changes the name of an access policy rule.
	///         
	///         Rename-BrokerAccessPolicyRule
	///         -InputObject &lt;AccessPolicyRule[]&gt;
	///         -NewName &lt;String&gt;
	///         [-AdminAddress &lt;String&gt;]
	///         [-LoggingId &lt;Guid&gt;]
	///         [-PassThru]
	///         
	///         Rename-BrokerAccessPolicyRule
	///         -Name &lt;String&gt;
	///         -NewName &lt;String&gt;
	///         [-AdminAddress &lt;String&gt;]
	///         [-LoggingId &lt;Guid&gt;]
	/// 
	/// </summary>
	[OutputType(typeof(AccessPolicyRule))]
	[Cmdlet(VerbsCommon.Rename, "BrokerAccessPolicyRule", DefaultParameterSetName = "ByUid")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
	public class RenameBrokerAccessPolicyRuleCommand : LoggingCmdletBase
	{
        public RenameBrokerAccessPolicyRuleCommand()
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

		/// <summary>
		/// Specifies that this cmdlet produces an output when called.
		/// </summary>
		[Parameter(Mandatory=false)]
		public SwitchParameter PassThru
		{
            get { return !valSilent; }
            set { valSilent = !value; }
		}
		private bool valSilent = true;

		/// <summary>
		/// The NewName parameter specifies the new value of the name
		/// set for a policy rule.
		/// </summary>
		[Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 2), Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 2)]
		[ValidateNotNullOrEmpty()]
		[Obrotro.Broker.Admin.SDK.ValidateCharacters("")]
		[ValidateLength(1, 64)]
        public string NewName { get; set; }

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
				int taskId;
				AccessPolicyRule[] outputObjects;
				if (InputObject != null)
				{
					var tempLocal1 = new int[InputObject.Length];
					for (int i = 0; i < InputObject.Length; i++)
					{
						tempLocal1[i] = InputObject[i].Uid;
					}

					result = proxy.SetChbAccessPolicyRuleByUniqueId(out taskId, out outputObjects, SnapIn.Version, false, null, false, null, false, null, false, null, false, null, false, null, false, null, false, null, false, AllowedConnection.Filtered, false, null, false, AllowedUser.Filtered, false, false, false, false, false, false, false, null, false, false, false, false, false, null, false, false, false, null, false, false, false, null, false, false, false, null, false, false, false, false, false, null, false, false, false, null, false, false, false, null, false, null, false, false, false, null, true, NewName, false, null, false, null, false, null, false, null, false, null, false, null, false, null, false, null, tempLocal1, valSilent, LoggingId);
				}
				else
				{
					result = proxy.SetChbAccessPolicyRuleByName(out taskId, out outputObjects, SnapIn.Version, false, null, false, null, false, null, false, null, false, null, false, null, false, null, false, null, false, AllowedConnection.Filtered, false, null, false, AllowedUser.Filtered, false, false, false, false, false, false, false, null, false, false, false, false, false, null, false, false, false, null, false, false, false, null, false, false, false, null, false, false, false, false, false, null, false, false, false, null, false, false, false, null, false, null, false, false, false, null, true, NewName, false, null, false, null, false, null, false, null, false, null, false, null, false, null, false, null, Name, valSilent, LoggingId);
				}
				if (result.IsSuccess)
				{
					if (outputObjects != null)
					{
						WriteObject(outputObjects, true);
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
			catch (Exception e)
			{
				PerformErrorAction(SdkErrorRecordForException(e));
			}
		}
	}
}
