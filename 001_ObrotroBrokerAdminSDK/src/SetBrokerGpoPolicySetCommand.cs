namespace Obrotro.Broker.Admin.SDK
{
	using System;
	using System.Management.Automation;

	[System.CodeDom.Compiler.GeneratedCode("SdkGenerator", "7.42.0.0")]
	[OutputType(typeof(GpoPolicySet))]
	[Cmdlet("Set", "BrokerGpoPolicySet", DefaultParameterSetName = "ByUid")]
	public class SetBrokerGpoPolicySetCommand : LoggingCmdletBase
	{
		private bool valSilent = true;
		private string valueDescription; private bool setDescription;

		#region Input Parameters
		[Parameter(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
		public GpoPolicySet[] InputObject { get; set; }

		[Parameter(ParameterSetName="ByName", Mandatory=true, Position=1, ValueFromPipelineByPropertyName=true)]
		public string Name { get; set; }

		[Parameter(Mandatory=false)]
		public SwitchParameter PassThru { get { return (SwitchParameter) !valSilent; } set { valSilent = !(bool) value; } }

		[Parameter(Mandatory=false)]
		public string Description { get { return valueDescription; } set { valueDescription = value; setDescription = true; } }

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
				GpoPolicySet[] returnObject = null;
				Guid transactionOut;
				if(InputObject != null)
				{
					var Guids = new Guid[InputObject.Length];
					for (int Counter = 0; Counter < InputObject.Length; Counter++)
					{
						Guids[Counter] = InputObject[Counter].PolicySetGuid;
					}

					result = proxy.SetChbGpoPolicySetByUniqueId(out transactionOut, out returnObject, SnapIn.Version, setDescription, valueDescription, false, null, Guids, valSilent, LoggingId);
				}
				else
				{
					result = proxy.SetChbGpoPolicySetByName(out transactionOut, out returnObject, SnapIn.Version, setDescription, valueDescription, false, null, Name, valSilent, LoggingId);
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
