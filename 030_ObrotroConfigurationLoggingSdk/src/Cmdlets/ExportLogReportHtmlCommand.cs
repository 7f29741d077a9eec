/*
 * Export-LogReportHtml pages through report data for the date range in batches of 1000, like the
 * CSV export. First it reads the service group name of the first service instance to use as the
 * site name. It then converts the collected operations on the client side and writes Summary.html
 * and Details.html into OutputDirectory. Report generation and file saving sit in separate try
 * blocks, so each failure maps to its own status code: ReportFileGenerationFailed or
 * ReportFileOrDirectoryCreationFailed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management.Automation;
using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Reporting;
using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities;
using Obrotro.ConfigurationLogging.Sdk.Diagnostics;
using Obrotro.ConfigurationLogging.Sdk.Reporting;
using Obrotro.ConfigurationLogging.Sdk.Utility;
using Obrotro.ConfigurationLogging.Shared;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    [Cmdlet(VerbsData.Export, "LogReportHtml")]
    public class ExportLogReportHtmlCommand : WcfCmdletBase
    {
        private const int BatchSize = 1000;

        [Parameter(Mandatory = true)]
        public string OutputDirectory
        {
            get;
            set;
        }

        [Parameter]
        public DateTime? StartDateRange
        {
            get;
            set;
        }

        [Parameter]
        public DateTime? EndDateRange
        {
            get;
            set;
        }

        /// <summary>
        /// Unset StartDateRange and EndDateRange become DateTime.MinValue and DateTime.MaxValue;
        /// set values pass through DateTimeHelper.EnsureUtcIfSpecified. CreateHtmlReport reads
        /// these getters again, so the report uses the same bounds as the query.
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

            // With no service instances the site name stays empty, and the report is still
            // produced.
            string siteName = string.Empty;
            ServiceInstance[] results;
            this.Proxy.GetServiceInstances(out results);
            if (results != null && results.Length > 0)
            {
                siteName = results[0].ServiceGroupName;
            }

            // Paging works as in the CSV export: pointer 0 starts, -1 ends, and a failed batch
            // breaks out with its record.
            int continuationPointer = 0;
            while (continuationPointer != -1)
            {
                HighLevelOperation[] resultOps;
                resultRecord = this.Proxy.GetReportData(out resultOps, out continuationPointer, this.StartDate, this.EndDate, ExportLogReportHtmlCommand.BatchSize, continuationPointer);

                if (!resultRecord.IsSuccess)
                {
                    break;
                }

                opList.AddRange(resultOps);
            }

            if (resultRecord.IsSuccess)
            {
                // Output goes to files, not through WriteObject, so the client-side conversion
                // from WcfCmdletBase is applied here explicitly. The cast holds because the base
                // method converts the HighLevelOperation[] in place and returns that same array.
                var operations = (HighLevelOperation[])this.PerformClientSideConversion(opList.ToArray());
                resultRecord = this.CreateHtmlReport(operations, siteName);
            }

            return resultRecord;
        }

        /// <summary>
        /// Builds a failure record that carries the exception text both as the single format item
        /// and in OtherData under "Exception".
        /// </summary>
        private static ReturnRecord CreateReturnRecord(System.Enum code, Exception exception)
        {
            ReturnRecord result = ReturnRecord.CreateRecord(code);
            result.FormatItems = new[] { exception.ToString() };
            result.OtherData = new Dictionary<string, string> { { "Exception", result.FormatItems[0] } };
            return result;
        }

        private ReturnRecord CreateHtmlReport(HighLevelOperation[] highLevelOperations, string siteName)
        {
            string summary = null;
            string details = null;
            try
            {
                summary = HtmlReportWriter.SummaryFromSdkObjects(highLevelOperations, this.StartDate, this.EndDate, siteName);
                details = HtmlReportWriter.DetailsFromSdkObjects(highLevelOperations, this.StartDate, this.EndDate, siteName);
            }
            catch (Exception ex)
            {
                Logger.TraceMsg("An error occurred creating the report files");
                Logger.TraceMsg(ex.ToString());
                return CreateReturnRecord(ConfigurationLoggingStatus.ReportFileGenerationFailed, ex);
            }

            string summaryFilePath;
            string detailsFilePath;
            try
            {
                // A trailing backslash is appended to the OutputDirectory property itself before
                // combining. If the directory does not exist, File.WriteAllText throws, which is
                // reported as ReportFileOrDirectoryCreationFailed.
                if (!this.OutputDirectory.EndsWith("\\"))
                {
                    this.OutputDirectory += "\\";
                }

                summaryFilePath = Path.Combine(this.OutputDirectory, "Summary.html");
                detailsFilePath = Path.Combine(this.OutputDirectory, "Details.html");
                // Summary is written before Details, so a failure on the second write can leave
                // Summary.html on disk.
                File.WriteAllText(summaryFilePath, summary, System.Text.Encoding.UTF8);
                File.WriteAllText(detailsFilePath, details, System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Logger.TraceMsg("An error occurred saving the report files");
                Logger.TraceMsg(ex.ToString());
                return CreateReturnRecord(ConfigurationLoggingStatus.ReportFileOrDirectoryCreationFailed, ex);
            }

            return ReturnRecord.CreateRecord(ReturnCode.Success);
        }
    }
}
