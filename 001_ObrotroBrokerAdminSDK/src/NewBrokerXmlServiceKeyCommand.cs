/*
 * Creates a new XML service key through the broker admin service and writes it to the pipeline as
 * a string. Before that, it asks the service for its added capabilities and requires
 * "XmlServiceKeys" among them. Every failure path uses ThrowTerminatingError rather than
 * PerformErrorAction.
 */
using System;
using System.Linq;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.New, "BrokerXmlServiceKey")]
    public class NewBrokerXmlServiceKeyCommand : WCFCmdletBase
    {
        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                // This capability query runs before the key request, so the key request is made
                // only when the query succeeds.
                ReturnRecord returnRecord = proxy.GetBrokerServiceAddedCapability(out string[] supportedCapabilities, SnapIn.Version);
                if (!returnRecord.IsSuccess)
                {
                    ThrowTerminatingError(ErrorRecordForReturnRecord(returnRecord));
                }
                // The capability name is matched with the default string comparer, which is
                // ordinal and case-sensitive.
                if (!supportedCapabilities.Contains("XmlServiceKeys"))
                {
                    ThrowTerminatingError(new SdkErrorRecord(
                            "IncompatibleServerVersion",
                            ErrorCategory.InvalidOperation,
                            null,
                            null));
                }
                returnRecord = proxy.NewXmlServiceKey(out string result, SnapIn.Version);
                if (returnRecord.IsSuccess)
                {
                    WriteObject(result);
                    // This return means the terminating error after it is reached only when key
                    // creation fails.
                    return;
                }
                ThrowTerminatingError(ErrorRecordForReturnRecord(returnRecord));
            }
            catch (Exception ex)
            {
                // This handler has no separate PipelineStoppedException branch, so any exception
                // in the try becomes a terminating SDK error record.
                ThrowTerminatingError(SdkErrorRecordForException(ex));
            }
        }
    }
}
