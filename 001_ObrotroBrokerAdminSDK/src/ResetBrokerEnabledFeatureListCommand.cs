/*
 * Resets the broker's enabled feature list with one service call made in BeginProcessing. The call
 * therefore runs once per invocation rather than once per pipeline record. Nothing is written on
 * success.
 */
using System;
using System.Management.Automation;
using Obrotro.Fma.Sdk;

namespace Obrotro.Broker.Admin.SDK
{
	[Cmdlet(VerbsCommon.Reset, "BrokerEnabledFeatureList")]
	public class ResetBrokerEnabledFeatureListCommand : WCFCmdletBase
	{
		protected override void BeginProcessing()
		{
			base.BeginProcessing();
			CallProxy();
		}

		protected override void CallProxyLogic(IBrokerAdminService proxy)
		{
			try
			{
				var record = proxy.ResetBrokerEnabledFeatureList(SnapIn.Version);

				if (!record.IsSuccess)
				{
					PerformErrorAction(ErrorRecordForReturnRecord(record));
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

		/// <summary>
		/// Empty because the service call has already been made in BeginProcessing.
		/// </summary>
		protected override void DoProcessRecord()
		{
		}
	}
}
