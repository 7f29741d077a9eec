namespace Obrotro.Broker.Admin.SDK
{
	using System;
	using System.Collections.Generic;
	using System.Management.Automation;

	[System.CodeDom.Compiler.GeneratedCode("SdkGenerator", "7.42.0.0")]
	[OutputType(typeof(GpoPolicySet))]
	[Cmdlet("New", "BrokerGpoPolicySet")]
	public class NewBrokerGpoPolicySetCommand : LoggingCmdletBase
	{
		#region Input Parameters
		private string valueDescription; private bool setDescription;
		[Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
		public string Description { get { return valueDescription; } set { valueDescription = value; setDescription = true; } }

		private string valueName; private bool setName;
		[Parameter(Mandatory=true, Position=1, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
		public string Name { get { return valueName; } set { valueName = value; setName = true; } }

		private string valuePolicySetType; private bool setPolicySetType;
		[Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
		[ValidateSet(new string[] { "SitePolicies", "DeliveryGroupPolicies", "SiteTemplates", "CustomTemplates" })]
		public string PolicySetType { get { return valuePolicySetType; } set { valuePolicySetType = value; setPolicySetType = true; } }

		private string[] valueScope; private bool setScope;
		[Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
		public string[] Scope { get { return valueScope; } set { valueScope = value; setScope = true; } }

		#endregion

		protected override void DoProcessRecord()
		{
			CallProxy(null);
		}

		private void TimeAdjustedWriteObject(GpoPolicySet[] objects)
		{
			foreach (var o in objects)
			{
				WriteObject(o);
			}
		}

		protected override void CallProxyLogic(IBrokerAdminService proxy)
		{
			List<string> valueList = null;
			List<object> setList = null;
			try
			{
				valueList = new List<string>();
				setList = new List<object>();
				if (setDescription) {valueList.Add("Description"); setList.Add(valueDescription);}
				if (setName) {valueList.Add("Name"); setList.Add(valueName);}
				if (setPolicySetType) {valueList.Add("PolicySetType"); setList.Add(valuePolicySetType);}
				if (setScope) {valueList.Add("Scope"); setList.Add(valueScope);}
				var result = ReturnRecord.Success;
				GpoPolicySet returnValue;
				result = proxy.NewChbGpoPolicySet(out returnValue, SnapIn.Version, valueList.ToArray(), setList.ToArray(), LoggingId);

				if(result.IsSuccess)
				{
					TimeAdjustedWriteObject(new GpoPolicySet[] { returnValue });
				}
				else
				{
					PerformErrorAction(ErrorRecordForReturnRecord(result));
				}
			}
			catch(PipelineStoppedException) { throw; }
			catch(Exception e)
			{
				PerformErrorAction(SdkErrorRecordForException(e));
			}
		}
	}
}
