/*
 * Requests a log summary from the service, a dictionary from DateTime to int over a date range,
 * and writes it to the pipeline on success. Parameters are stored in nullable fields, so Process
 * can tell which ones were left unset and fill in defaults before the call.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities;
using Obrotro.ConfigurationLogging.Shared;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    [Cmdlet("Get", "LogSummary")]
    public class GetLogSummaryCommand : WcfCmdletBase
    {
        /// <summary>
        /// Write-only parameters store into nullable fields, so a null field means the user did not
        /// pass that value.
        /// </summary>
        [Parameter]
        public DateTime StartDateRange { set { startDateRange = value; } }

        [Parameter]
        public DateTime EndDateRange { set { endDateRange = value; } }

        [Parameter]
        [ValidateRange(0, Int32.MaxValue)]
        public long IntervalSeconds { set { intervalSeconds = value; } }

        [Parameter]
        public SwitchParameter GetLowLevelOperations { get; set; }

        [Parameter]
        public SwitchParameter IncludeIncomplete { get; set; }

        [Parameter]
        public Shared.OperationType OperationType { set { operationType = value; } }

        protected override ReturnRecord Process()
        {
            ReturnRecord result = ReturnRecord.CreateRecord(ReturnCode.Success);

            // Without a start, the range begins at 1900-01-01 00:00. Without an end, it stops at
            // the current UTC time.
            if (!startDateRange.HasValue)
            {
                startDateRange = Convert.ToDateTime("1900-01-01 00:00:00");
            }

            if (!endDateRange.HasValue)
            {
                endDateRange = DateTime.UtcNow;
            }

            // This runs after the defaults, so supplied values and defaulted values both go
            // through the same normalization.
            startDateRange = DateTimeHelper.EnsureUtcIfSpecified(startDateRange);
            endDateRange = DateTimeHelper.EnsureUtcIfSpecified(endDateRange);

            // An interval of 0 is sent when none is given. ValidateRange limits supplied values to
            // 0 through Int32.MaxValue even though the field is a long.
            if (!intervalSeconds.HasValue)
            {
                intervalSeconds = 0;
            }

            Dictionary<DateTime, int> logSummary;
            // operationType is passed as null when the user did not give it.
            result = Proxy.GetLogSummary(out logSummary, startDateRange.Value, endDateRange.Value, intervalSeconds.Value, operationType, GetLowLevelOperations, IncludeIncomplete);

            if (result.IsSuccess)
            {
                WriteObject(logSummary);
            }

            return result;
        }

        private DateTime? startDateRange = null;
        private DateTime? endDateRange = null;
        private OperationType? operationType = null;
        private long? intervalSeconds = null;
    }
}
