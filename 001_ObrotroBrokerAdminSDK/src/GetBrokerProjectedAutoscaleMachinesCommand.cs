/*
 * Gets the projected autoscale machines for one desktop group from the broker admin service, over
 * a window of days that can start at a given date. The request is made once, in BeginProcessing.
 * DoProcessRecord is empty, so pipeline records trigger no further calls. NumberOfDays and
 * FromDate are checked locally before the request.
 */
using System;
using System.Management.Automation;
using System.Globalization;

namespace Obrotro.Broker.Admin.SDK
{
    [OutputType(typeof(ProjectedAutoscaleMachines))]
    [Cmdlet(VerbsCommon.Get, "BrokerProjectedAutoscaleMachines")]
    public class GetBrokerProjectedAutoscaleMachinesCommand : WCFCmdletBase
    {
        /// <summary>
        /// This value is used when NumberOfDays is not supplied.
        /// </summary>
        private const int DefaultNumberOfDays = 7;

        [Parameter(Mandatory = true, Position = 1)]
        public int DesktopGroupUid { get; set; }

        [Parameter(Mandatory = false)]
        public int NumberOfDays { get; set; } = DefaultNumberOfDays;

        [Parameter(Mandatory = false)]
        public string FromDate { get; set; }

        protected override void BeginProcessing()
        {
            base.BeginProcessing();
            // The single service call for the whole invocation happens here, after parameter
            // binding.
            CallProxy();
        }

        protected override void DoProcessRecord() { }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                // A zero or negative day count is rejected. The ArgumentException is caught by the
                // handler below and reported through PerformErrorAction as an SDK error record.
                if (NumberOfDays < 1)
                {
                    throw new ArgumentException("Must be greater than 0", "NumberOfDays");
                }

                // A null, empty or whitespace FromDate skips this check. Otherwise the value must
                // match yyyy-MM-dd exactly, so a month or day without its leading zero fails. The
                // parsed value is discarded.
                if (!string.IsNullOrWhiteSpace(FromDate) &&
                    !DateTime.TryParseExact(FromDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                {
                    throw new ArgumentException("Must be in the format YYYY-MM-DD", "FromDate");
                }

                // FromDate is sent as the original string, which may be null.
                ReturnRecord returnRecord = proxy.GetProjectedAutoscaleMachines(out ProjectedAutoscaleMachines result, SnapIn.Version, DesktopGroupUid, FromDate, NumberOfDays);
                if (returnRecord.IsSuccess)
                {
                    WriteObject(result);
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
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
