namespace Obrotro.Broker.Admin.SDK
{
	using System;
	using System.Management.Automation;

	[System.CodeDom.Compiler.GeneratedCode("SdkGenerator", "7.42.0.0")]
	[OutputType(typeof(GpoPolicySet))]
	[Cmdlet("Rename", "BrokerGpoPolicySet", DefaultParameterSetName = "ByUid")]
	public class RenameBrokerGpoPolicySetCommand : LoggingCmdletBase
	{
		private bool valSilent = true;

		#region Input Parameters
		[Parameter(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
		public GpoPolicySet[] InputObject { get; set; }

		[Parameter(ParameterSetName="ByName", Mandatory=true, Position=1, ValueFromPipelineByPropertyName=true)]
		public string Name { get; set; }

		[Parameter(Mandatory=false)]
		public SwitchParameter PassThru { get { return (SwitchParameter) !valSilent; } set { valSilent = !(bool) value; } }

		[Parameter(ParameterSetName="ByName", Mandatory=true, Position=2)]
		[Parameter(ParameterSetName="ByUid", Mandatory=true, Position=2)]
		public string NewName { get; set; }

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
				Guid transactionOut;
				GpoPolicySet[] returnObject;
				if(InputObject != null)
				{
					var Guids = new Guid[InputObject.Length];
					for (int Counter = 0; Counter < InputObject.Length; Counter++)
					{
						Guids[Counter] = InputObject[Counter].PolicySetGuid;
					}

					result = proxy.SetChbGpoPolicySetByUniqueId(out transactionOut, out returnObject, SnapIn.Version, false, null, true, NewName, Guids, valSilent, LoggingId);
				}
				else
				{
					result = proxy.SetChbGpoPolicySetByName(out transactionOut, out returnObject, SnapIn.Version, false, null, true, NewName, Name, valSilent, LoggingId);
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
