/*
 * Starts natural reboot cycles for piped catalogs in a single service call and writes nothing on
 * success. A failure carrying partial data produces one warning per failed catalog. Any other
 * failure becomes an error record.
 */
using System;
using System.Management.Automation;
using System.Linq;
using System.Globalization;

namespace Obrotro.Broker.Admin.SDK
{
	[Cmdlet(VerbsLifecycle.Start, "BrokerNaturalRebootCycle")]
	public class StartBrokerNaturalRebootCycleCommand : LoggingCmdletBase
	{
		[Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true)]
		public Catalog[] InputObject { get; set; }

		protected override void DoProcessRecord()
		{
			CallProxy();
		}

		protected override void CallProxyLogic(IBrokerAdminService proxy)
		{
			try
			{
				var result = proxy.StartBrokerNaturalRebootCycle(SnapIn.Version,
					InputObject.Select(c=>c.GenSdkObjectReference()).ToArray(), LoggingId);

				if (!result.IsSuccess)
				{
					// With partial data, failures are listed catalog by catalog as warnings and no
					// error record is raised.
					if(result.IsPartialData)
					{
						// Key is the failed catalog's Uid and Value is its error message. Both are
						// formatted with the current culture.
						foreach(var failedCatalog in result.ErrorData)
						{
							WriteWarning(String.Format(CultureInfo.CurrentCulture, "Failed to start natural reboot cycle for catalog Uid {0}. Error message: {1}.", failedCatalog.Key, failedCatalog.Value));
						}
					}
					else
					{
						PerformErrorAction(ErrorRecordForReturnRecord(result));
					}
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
