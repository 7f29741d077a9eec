namespace Obrotro.Broker.Admin.SDK
{
	using System;
	using System.Collections.Generic;
	using System.Management.Automation;

	[System.CodeDom.Compiler.GeneratedCode("SdkGenerator", "7.42.0.0")]
	[Cmdlet("Remove", "BrokerGpoPolicy", DefaultParameterSetName = "ByUid")]
	public class RemoveBrokerGpoPolicyCommand : LoggingCmdletBase
	{
		#region Input Parameters
		[Parameter(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
		public GpoPolicy[] InputObject { get; set; }

		[Parameter(ParameterSetName="ByName", Mandatory=true, Position=1, ValueFromPipelineByPropertyName=true)]
		public string Name { get; set; }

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
				String techReturn = null;
				var objRef = default(SdkObjectReference);
				Guid transactionOut;
				var stringKeys = new List<string>();
				var objectKeys = new List<object>();

				if(InputObject != null)
				{
					var Guids = new Guid[InputObject.Length];
					for (int Counter = 0; Counter < InputObject.Length; Counter++)
					{
						Guids[Counter] = InputObject[Counter].PolicyGuid;
					}

					result = proxy.RemoveChbGpoPolicyByUniqueId(out transactionOut, SnapIn.Version, techReturn, objRef, Guids, stringKeys.ToArray(), objectKeys.ToArray(), LoggingId);
				}
				else
				{
					result = proxy.RemoveChbGpoPolicyByName(out transactionOut, SnapIn.Version, techReturn, objRef, Name, stringKeys.ToArray(), objectKeys.ToArray(), LoggingId);
				}

				if(!result.IsSuccess)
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
