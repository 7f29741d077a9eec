namespace Obrotro.Broker.Admin.SDK
{
	using System;
	using System.Management.Automation;

	[System.CodeDom.Compiler.GeneratedCode("SdkGenerator", "7.42.0.0")]
	[OutputType(typeof(GpoPolicy))]
	[Cmdlet("Set", "BrokerGpoPolicy", DefaultParameterSetName = "ByUid")]
	public class SetBrokerGpoPolicyCommand : LoggingCmdletBase
	{
		private bool valSilent = true;
		private string valueDescription; private bool setDescription;
		private bool valueIsEnabled; private bool setIsEnabled;

		#region Input Parameters
		[Parameter(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
		public GpoPolicy[] InputObject { get; set; }

		[Parameter(ParameterSetName="ByName", Mandatory=true, Position=1, ValueFromPipelineByPropertyName=true)]
		public string Name { get; set; }

		[Parameter(Mandatory=false)]
		public SwitchParameter PassThru { get { return (SwitchParameter) !valSilent; } set { valSilent = !(bool) value; } }

		[Parameter(Mandatory=false)]
		[ValidateLengthAllowNull(0, 512)]
		public string Description { get { return valueDescription; } set { valueDescription = value; setDescription = true; } }

		[Parameter(Mandatory=false)]
		public bool IsEnabled { get { return valueIsEnabled; } set { valueIsEnabled = value; setIsEnabled = true; } }

		#endregion

		protected override void DoProcessRecord()
		{
			CallProxy(null);
		}

		protected override void CallProxyLogic(IBrokerAdminService proxy)
		{
			try
			{
				ReturnRecord result = ReturnRecord.Success;
				GpoPolicy[] returnObject = null;
				Guid transactionOut;
				if(InputObject != null)
				{
					var Guids = new Guid[InputObject.Length];
					for (int Counter = 0; Counter < InputObject.Length; Counter++)
					{
						Guids[Counter] = InputObject[Counter].PolicyGuid;
					}

					result = proxy.SetChbGpoPolicyByUniqueId(out transactionOut, out returnObject, SnapIn.Version, setDescription, valueDescription, setIsEnabled, valueIsEnabled, false, null, Guids, valSilent, LoggingId);
				}
				else
				{
					result = proxy.SetChbGpoPolicyByName(out transactionOut, out returnObject, SnapIn.Version, setDescription, valueDescription, setIsEnabled, valueIsEnabled, false, null, Name, valSilent, LoggingId);
				}

				if(result.IsSuccess)
				{
					if(returnObject != null)
					{
						WriteObject(returnObject, true);
					}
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
