/*
 * Export-LogReportCsv pages through the service's report data for the date range in batches of
 * 1000 and collects every operation. Only when all pages succeed does it hand them to
 * CreateCsvFile. That method builds a table through LoggingCsvData, turns it into CSV text and
 * writes it to OutputFile as UTF-8. A failure from the service stops the export before any file is
 * written. A failure while building or writing the file comes back as an ExceptionThrown record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management.Automation;
using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities;
using Obrotro.ConfigurationLogging.Sdk.Diagnostics;
using Obrotro.ConfigurationLogging.Sdk.Reporting;
using Obrotro.ConfigurationLogging.Sdk.Utility;
using Obrotro.ConfigurationLogging.Shared;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    [Cmdlet(VerbsData.Export, "LogReportCsv")]
    public class ExportLogReportCsvCommand : WcfCmdletBase
    {
        private const int BatchSize = 1000;

        [Parameter(Mandatory = true)]
        public string OutputFile { get; set; }

        [Parameter]
        public DateTime? StartDateRange { get; set; }

        [Parameter]
        public DateTime? EndDateRange { get; set; }

        /// <summary>
        /// An unset StartDateRange means no lower bound (DateTime.MinValue); a set value passes
        /// through DateTimeHelper.EnsureUtcIfSpecified.
        /// </summary>
        private DateTime StartDate
        {
            get
            {
                return this.StartDateRange.HasValue
                    ? DateTimeHelper.EnsureUtcIfSpecified(this.StartDateRange).Value
                    : DateTime.MinValue;
            }
        }

        /// <summary>
        /// An unset EndDateRange means no upper bound (DateTime.MaxValue).
        /// </summary>
        private DateTime EndDate
        {
            get 
            {
                return this.EndDateRange.HasValue
                    ? DateTimeHelper.EnsureUtcIfSpecified(this.EndDateRange).Value
                    : DateTime.MaxValue;
            }
        }

        protected override ReturnRecord Process()
        {
            List<HighLevelOperation> opList = new List<HighLevelOperation>();
            ReturnRecord resultRecord = ReturnRecord.CreateRecord(ReturnCode.Success);

            // Each call returns the continuation pointer for the next batch. Paging starts at 0
            // and stops at -1. The first failing call ends the loop, and its record is returned
            // unchanged.
            int continuationPointer = 0;
            while (continuationPointer != -1)
            {
                HighLevelOperation[] resultOps;
                resultRecord = this.Proxy.GetReportData(out resultOps, out continuationPointer, this.StartDate, this.EndDate, ExportLogReportCsvCommand.BatchSize, continuationPointer);

                if (!resultRecord.IsSuccess)
                {
                    break;
                }

                opList.AddRange(resultOps);
            }

            if (resultRecord.IsSuccess)
            {
                resultRecord = this.CreateCsvFile(opList.ToArray());
            }

            return resultRecord;
        }

        private ReturnRecord CreateCsvFile(IEnumerable<HighLevelOperation> highLevelOperations)
        {
            ReturnRecord record;

            try
            {
                LoggingCsvData logCsvData = new LoggingCsvData();
                logCsvData.Populate(highLevelOperations);

                DataTable table = logCsvData.GetUnderlyingTable();
                string csv = CsvWriter.FromDataTable(table);

                File.WriteAllText(this.OutputFile, csv, System.Text.Encoding.UTF8);
                record = ReturnRecord.CreateRecord(ReturnCode.Success);
            }
            catch (Exception ex)
            {
                Logger.TraceMsg("Error occurred writing CSV report file");
                Logger.TraceMsg(ex.ToString());
                record = ReturnRecord.CreateRecord(ReturnCode.ExceptionThrown);
                record.FormatItems = new[] { ex.ToString() };
                record.OtherData = new Dictionary<string, string> { { "Exception", record.FormatItems[0] } };
            }

            return record;
        }
    }
}
