namespace Obrotro.Broker.Admin.SDK
{
	using System;
	using System.Collections.Generic;
	using System.Management.Automation;

	[System.CodeDom.Compiler.GeneratedCode("SdkGenerator", "7.42.0.0")]
	[OutputType(typeof(GpoPolicy))]
	[Cmdlet("New", "BrokerGpoPolicy")]
	public class NewBrokerGpoPolicyCommand : LoggingCmdletBase
	{
		#region Input Parameters
		private string valueDescription; private bool setDescription;
		[Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
		[ValidateLengthAllowNull(0, 512)]
		public string Description { get { return valueDescription; } set { valueDescription = value; setDescription = true; } }

		private bool valueIsEnabled; private bool setIsEnabled;
		[Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
		public bool IsEnabled { get { return valueIsEnabled; } set { valueIsEnabled = value; setIsEnabled = true; } }

		private string valueName; private bool setName;
		[Parameter(Mandatory=true, Position=1, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
		[ValidateNotNullOrEmpty]
		[ValidateCharacters("\"<>|:*?\\/&%")]
		[ValidateLength(1, 64)]
		public string Name { get { return valueName; } set { valueName = value; setName = true; } }

		private Guid valuePolicySetGuid; private bool setPolicySetGuid;
		[Parameter(Mandatory=true, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
		public Guid PolicySetGuid { get { return valuePolicySetGuid; } set { valuePolicySetGuid = value; setPolicySetGuid = true; } }

		#endregion

		protected override void DoProcessRecord()
		{
			CallProxy(null);
		}

		private void TimeAdjustedWriteObject(GpoPolicy[] objects)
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
				if (setIsEnabled) {valueList.Add("IsEnabled"); setList.Add(valueIsEnabled);}
				if (setName) {valueList.Add("Name"); setList.Add(valueName);}
				if (setPolicySetGuid) {valueList.Add("PolicySetGuid"); setList.Add(valuePolicySetGuid);}
				var result = ReturnRecord.Success;
				GpoPolicy returnValue;
				result = proxy.NewChbGpoPolicy(out returnValue, SnapIn.Version, valueList.ToArray(), setList.ToArray(), LoggingId);

				if(result.IsSuccess)
				{
					TimeAdjustedWriteObject(new GpoPolicy[] { returnValue });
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
