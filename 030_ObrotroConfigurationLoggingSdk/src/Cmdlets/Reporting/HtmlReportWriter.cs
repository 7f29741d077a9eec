/*
 * Renders HTML report text from a sequence of high-level operations by filling one of two template
 * objects, summary or details, and calling its TransformText. Both public methods set the same six
 * inputs: the operations, the data time range, the site name, the current Windows user and the
 * current local time as the report date.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Reporting
{
    public static class HtmlReportWriter
    {
        public static string SummaryFromSdkObjects(IEnumerable<HighLevelOperation> highLevelOperations, DateTime reportDataStartTime, DateTime reportDataEndTime, string siteName)
        {
            var summary = new HtmlSummaryReportTemplate()
            {
                HighLevelOperations = highLevelOperations,
                ReportStartTime = reportDataStartTime.ToString(CultureInfo.CurrentUICulture),
                ReportEndTime = reportDataEndTime.ToString(CultureInfo.CurrentUICulture),
                ReportingUser = GetReportingUser(),
                SiteName = siteName,
                ReportDate = DateTime.Now.ToString(CultureInfo.CurrentUICulture)
            };

            string output = summary.TransformText();
            return output;
        }

        public static string DetailsFromSdkObjects(IEnumerable<HighLevelOperation> highLevelOperations, DateTime reportDataStartTime, DateTime reportDataEndTime, string siteName)
        {
            // Same inputs as the summary report; only the template type differs.
            var details = new HtmlDetailsReportTemplate()
            {
                HighLevelOperations = highLevelOperations,
                ReportStartTime = reportDataStartTime.ToString(CultureInfo.CurrentUICulture),
                ReportEndTime = reportDataEndTime.ToString(CultureInfo.CurrentUICulture),
                ReportingUser = GetReportingUser(),
                SiteName = siteName,
                ReportDate = DateTime.Now.ToString(CultureInfo.CurrentUICulture)
            };

            string output = details.TransformText();
            return output;
        }

        private static string GetReportingUser()
        {
            // The escaped backslash yields a single one, so domain CORP and user svc give
            // "CORP\svc".
            string reportingUser = string.Format(CultureInfo.InvariantCulture,
                                                 "{0}\\{1}",
                                                 Environment.UserDomainName,
                                                 Environment.UserName);
            return reportingUser;
        }
    }
}
