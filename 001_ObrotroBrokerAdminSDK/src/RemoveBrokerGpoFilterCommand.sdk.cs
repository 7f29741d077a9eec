using System;
using System.Collections.Generic;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
	///<summary>Removes an existing group policy filter.</summary>
	[System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
	[Cmdlet(VerbsCommon.Remove, "BrokerGpoFilter", DefaultParameterSetName="ByUid")]
	public class RemoveBrokerGpoFilterCommand : LoggingCmdletBase
	{
		[Parameter(ValueFromPipeline=true, ParameterSetName="ByUid", Mandatory=true, Position=1)]
		public GpoFilter[] InputObject {get; set;}
		
		public RemoveBrokerGpoFilterCommand()
		{}
		
		protected override void DoProcessRecord() 
		{
			CallProxy((Action<IBrokerAdminService>)null);
		}
		
		///<summary>Implements the processing record behavior for this command.</summary>
		///<param name="proxy">The service proxy to use when processing the record.</param>
		protected override void CallProxyLogic(IBrokerAdminService proxy) 
		{
			try
			{
				ReturnRecord rr = ReturnRecord.Success;
				
				string relationshipName = null;
				SdkObjectReference gpoFilterReference = null;
				Guid uid;
				
				List<string> names = new List<string>();
				List<object> values = new List<object>();
				
				if (InputObject != null)
				{
					var guids = new System.Guid[InputObject.Length];
					for (int i = 0; i < InputObject.Length; i++) 
					{
						guids[i] = InputObject[i].FilterGuid;
					}
					rr = proxy.RemoveChbGpoFilterByUniqueId(out uid, SnapIn.Version, relationshipName, gpoFilterReference, guids, names.ToArray(), values.ToArray(), LoggingId);
				}
				
				if (!rr.IsSuccess)
				{
					PerformErrorAction(ErrorRecordForReturnRecord(rr));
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
		}
	
	}
}
