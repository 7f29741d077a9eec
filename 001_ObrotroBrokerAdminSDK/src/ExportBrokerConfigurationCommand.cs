/*
 * Exports the broker configuration as a single string by fetching it from the admin service in
 * compressed chunks. Each call passes the continuation Guid returned by the previous call,
 * starting with Guid.Empty. Chunks are appended in the order they arrive. When the service returns
 * Guid.Empty as the next id, the whole buffer is decompressed and decoded as UTF-16 text.
 */
using System;
using System.Management.Automation;
using Obrotro.Fma.Sdk.Utilities;
using System.Text;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsData.Export, "BrokerConfiguration")]
    [OutputType(typeof(string))]
    public class ExportBrokerConfigurationCommand : WCFCmdletBase
    {
        [Parameter]
        public Version TargetBrokerVersion { get; set; }

        [Parameter]
        public string ExistingImportScriptId { get; set; }

        [Parameter]
        public string ExistingConfigLastChangeTime { get; set; }

        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                var callId = Guid.Empty;
                var callIdInLastRecord = Guid.Empty;
                var totalCompressedBytes = Array.Empty<byte>();
                while (true)
                {
                    // The service fills callIdInLastRecord with the id to send on the next
                    // request. The same target version and existing-script values go with every
                    // chunk request.
                    var result = proxy.ExportConfigurationZip(out callIdInLastRecord, out var compressedBytes,
                                       SnapIn.Version, TargetBrokerVersion,
                                       ExistingImportScriptId, ExistingConfigLastChangeTime, callId);

                    if (!result.IsSuccess)
                    {
                        // A failed chunk ends the export, so bytes gathered so far are dropped and
                        // nothing is written.
                        PerformErrorAction(ErrorRecordForReturnRecord(result));
                        return;
                    }

                    // Grows the buffer by copying. After chunks of 100 and 50 bytes it holds 150
                    // bytes, with the second chunk starting at offset 100.
                    var oldBytes = (byte[])totalCompressedBytes.Clone();
                    totalCompressedBytes = new byte[oldBytes.Length + compressedBytes.Length];
                    oldBytes.CopyTo(totalCompressedBytes, 0);
                    compressedBytes.CopyTo(totalCompressedBytes, oldBytes.Length);

                    callId = callIdInLastRecord;

                    // Guid.Empty marks the last chunk, so decompression runs once, on the full
                    // concatenated buffer.
                    if (callIdInLastRecord == Guid.Empty)
                    {
                        var returnData = CompressionUtil.Decompress(totalCompressedBytes);
                        WriteObject(Encoding.Unicode.GetString(returnData));
                        break;
                    }
                }
            }
            catch (PipelineStoppedException)
            {
                // Rethrown so that a stopped pipeline ends the cmdlet instead of being reported as
                // an SDK error.
                throw;
            }
            catch (Exception ex)
            {
                PerformErrorAction(SdkErrorRecordForException(ex));
            }
        }
    }
}
