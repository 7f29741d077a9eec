using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Management.Automation;
using AdminSdk = Obrotro.Broker.Admin.SDK;
using System.ServiceModel;
using Obrotro.FilteringSdk;

namespace Obrotro.Broker.Admin.SDK
{
		/// <summary>
		/// Cmdlet to start an analysis of the given catalogs
		/// </summary>
		[Cmdlet(VerbsLifecycle.Start, "BrokerCatalogAnalysis")]
		[GeneratedCode("H:\\work\\15d64a9d3cf777c7\\Brokering\\Broker\\Binaries\\GeneratedSource\\Broker\\SdkGenerator.dll", "7.21.0.18")]
		public class StartBrokerCatalogAnalysisCommand : LoggingCmdletBase
		{
				[Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
				public Obrotro.Broker.Admin.SDK.Catalog[] InputObject
				{
						get { return valueInputObject; }
						set { valueInputObject = value; }
				}
				private Obrotro.Broker.Admin.SDK.Catalog[] valueInputObject;

				protected override void DoProcessRecord()
				{
						CallProxy(null);
				}

				protected override void CallProxyLogic(IBrokerAdminService proxy)
				{
						try
						{
								ReturnRecord result = proxy.StartBrokerCatalogAnalysis(SnapIn.Version, InputObject.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray(), LoggingId);

								if (!result.IsSuccess)
								{
								PerformErrorAction(
                    ErrorRecordForReturnRecord(result));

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
