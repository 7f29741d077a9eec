namespace Obrotro.Broker.Admin.SDK
{
	using System;
	using System.Management.Automation;

	[System.CodeDom.Compiler.GeneratedCode("SdkGenerator", "7.42.0.0")]
	[OutputType(typeof(GpoPolicy))]
	[Cmdlet("Rename", "BrokerGpoPolicy", DefaultParameterSetName = "ByUid")]
	public class RenameBrokerGpoPolicyCommand : LoggingCmdletBase
	{
		private bool valSilent = true;

		#region Input Parameters
		[Parameter(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
		public GpoPolicy[] InputObject { get; set; }

		[Parameter(ParameterSetName="ByName", Mandatory=true, Position=1, ValueFromPipelineByPropertyName=true)]
		public string Name { get; set; }

		[Parameter(Mandatory=false)]
		public SwitchParameter PassThru { get { return (SwitchParameter) !valSilent; } set { valSilent = !(bool) value; } }

		[Parameter(ParameterSetName="ByName", Mandatory=true, Position=2)]
		[Parameter(ParameterSetName="ByUid", Mandatory=true, Position=2)]
		[ValidateNotNullOrEmpty]
		[ValidateCharacters("\"<>|:*?\\/&%")]
		[ValidateLength(1, 64)]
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
				GpoPolicy[] returnObject;
				if(InputObject != null)
				{
					var Guids = new Guid[InputObject.Length];
					for (int Counter = 0; Counter < InputObject.Length; Counter++)
					{
						Guids[Counter] = InputObject[Counter].PolicyGuid;
					}

					result = proxy.SetChbGpoPolicyByUniqueId(out transactionOut, out returnObject, SnapIn.Version, false, null, false, false, true, NewName, Guids, valSilent, LoggingId);
				}
				else
				{
					result = proxy.SetChbGpoPolicyByName(out transactionOut, out returnObject, SnapIn.Version, false, null, false, false, true, NewName, Name, valSilent, LoggingId);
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
