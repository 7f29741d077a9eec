/*
 * Fetches exported PII data from the broker admin service as parallel key and value arrays and
 * writes them to the pipeline as one dictionary. This command derives from WCFCmdletBase and sends
 * no LoggingId.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [OutputType(typeof(Dictionary<string, string>))]
    [Cmdlet(VerbsData.Export, "BrokerPiiData")]
    public class ExportBrokerPiiDataCommand : WCFCmdletBase
    {
        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord returnRecord = proxy.ExportPiiData(out (string[] keys, string[] values) exportResults, SnapIn.Version);
                if (!returnRecord.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
                }

                // Each keys[i] is paired with values[i]. A null array is replaced with an empty
                // one, so a null keys array gives an empty dictionary. A duplicate key keeps the
                // later value because the indexer overwrites, so keys ["a","a"] with values
                // ["1","2"] gives a → "2".
                Dictionary<string, string> result = new Dictionary<string, string>();
                string[] keys = exportResults.keys ?? Array.Empty<string>();
                string[] values = exportResults.values ?? Array.Empty<string>();
                for (int i = 0; i < keys.Length; i++)
                {
                    result[keys[i]] = values[i];
                }

                // The dictionary is written as a single object and is not enumerated into separate
                // entries.
                this.WriteObject(result);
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
