/*
 * Tests the local rendering of logging reports from hand-built operations, with no service
 * involved. Operations() builds two high-level operations: one complete with a low-level operation
 * and a detail, and one with only text and a user. Each test feeds its own copy to
 * HtmlReportWriter, or to LoggingCsvData and then CsvWriter. The HTML test checks escaping, links
 * and status words, and the CSV tests check column layout, row order and quoting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Reporting;
using Obrotro.ConfigurationLogging.Sdk.Reporting;
using Xunit;

namespace Obrotro.ConfigurationLogging.Sdk.Tests
{
    /// <summary>
    /// The local half of Export-LogReportHtml and Export-LogReportCsv: rendering the operations the service returned.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// A fixed id lets the summary's link to the details anchor be asserted exactly.
        /// </summary>
        private static readonly Guid CatalogOperationId = new Guid("9d6b0a3e-0c1e-4f57-9b1d-2a4c6f0e5b11");

        /// <summary>
        /// Builds new objects on each call, so a test may change them without affecting another
        /// test.
        /// </summary>
        private static global::HighLevelOperation[] Operations()
        {
            var detail = new global::OperationDetail
            {
                Text = "Machine added", TargetObjectUid = "42", TargetObjectName = "m1", TargetObjectType = "Machine",
                StartTime = new DateTime(2026, 3, 1, 10, 0, 1), IsSuccessful = true
            };
            var lowLevel = new global::LowLevelOperation
            {
                // The low-level operation fails although its parent succeeds, so the details must
                // show each level's own outcome, here Failure.
                Text = "Add machine", User = "DOMAIN\\admin", StartTime = new DateTime(2026, 3, 1, 10, 0, 0), IsSuccessful = false,
                Parameters = new Dictionary<string, string> { { "Machine", "m1" } }, Details = new[] { detail }
            };
            var catalog = new global::HighLevelOperation
            {
                // The angle brackets in the text test HTML escaping.
                Id = CatalogOperationId, Text = "Create <catalog>", User = "DOMAIN\\admin", AdminMachineIP = "10.0.0.5",
                StartTime = new DateTime(2026, 3, 1, 10, 0, 0), IsSuccessful = true,
                Parameters = new Dictionary<string, string> { { "Name", "c1" } }, LowLevelOperations = new[] { lowLevel }
            };
            // No start time or success value is set, and the summary shows this operation's
            // outcome as Unknown.
            var pending = new global::HighLevelOperation
            {
                Id = Guid.NewGuid(), Text = "Rename site", User = "DOMAIN\\ops",
                Parameters = new Dictionary<string, string>(), LowLevelOperations = new global::LowLevelOperation[0]
            };
            return new[] { catalog, pending };
        }

        [Fact]
        public void HtmlReportsRenderTheOperations()
        {
            var start = new DateTime(2026, 1, 1);
            var summary = HtmlReportWriter.SummaryFromSdkObjects(Operations(), start, start.AddMonths(6), "Site <1>");
            var details = HtmlReportWriter.DetailsFromSdkObjects(Operations(), start, start.AddMonths(6), "Site <1>");

            Assert.Contains("<title>Obrotro Configuration Logging Report. ", summary);
            Assert.Contains("<h1>Summary</h1>", summary);
            // The site name is escaped as well as the operation text.
            Assert.Contains(": Site &lt;1&gt;</p>", summary);
            Assert.Contains("<td>Create &lt;catalog&gt;</b></td>", summary);
            Assert.Contains("<a href=\"Details.html#" + CatalogOperationId + "\">Details</a>", summary);
            Assert.Contains("<td>Success</td>", summary);
            Assert.Contains("<td>Unknown</td>", summary);
            // The document ends with a CRLF after the closing tag, whatever the platform.
            Assert.EndsWith("</html>\r\n", summary);

            Assert.Contains("<h1>Details</h1>", details);
            foreach (var text in new[] { "Create &lt;catalog&gt;", "Name", "c1", "Add machine", "Machine added", ">m1<", ">Machine<", "Failure", "Rename site" })
            {
                Assert.Contains(text, details);
            }
        }

        [Fact]
        public void CsvReportWritesOneRowPerRecordInWalkOrder()
        {
            string csv;
            // The table is read while the data object is still in scope, before it is disposed.
            using (var data = new LoggingCsvData())
            {
                data.Populate(Operations());
                csv = CsvWriter.FromDataTable(data.GetUnderlyingTable());
            }

            var lines = csv.Split(Environment.NewLine);
            var header = lines[0].Split(',');
            // There are 28 columns: high-level fields from 0, its parameter name and value at 6
            // and 7, low-level fields from 8, their parameters at 14 and 15, and detail fields
            // from 16, with target uid, name and type at 25 to 27.
            Assert.Equal(28, header.Length);
            Assert.Equal("High Level Operation Text", header[0]);
            Assert.Equal("Operation Detail Target Type", header[27]);

            var rows = lines.Skip(1).Where(l => l.Length > 0).Select(l => l.Split(',')).ToArray();
            // Six rows in walk order: the catalog operation, its one parameter, its low-level
            // operation, that operation's parameter, its detail, and then the pending operation,
            // which has no parameters or children.
            Assert.Equal(6, rows.Length);
            Assert.Equal(new[] { "Create <catalog>", "True" }, new[] { rows[0][0], rows[0][5] });
            Assert.Equal(new[] { "Name", "c1" }, rows[1].Skip(6).Take(2));
            Assert.Equal(new[] { "Add machine", "False" }, new[] { rows[2][8], rows[2][13] });
            Assert.Equal(new[] { "Machine", "m1" }, rows[3].Skip(14).Take(2));
            Assert.Equal(new[] { "Machine added", "42", "m1", "Machine" }, new[] { rows[4][16], rows[4][25], rows[4][26], rows[4][27] });
            Assert.Equal("Rename site", rows[5][0]);
            // A low-level row leaves all eight high-level cells empty instead of repeating the
            // parent's values.
            Assert.All(rows[2].Take(8), cell => Assert.Equal(string.Empty, cell));
        }

        [Fact]
        public void CsvReportQuotesCellsThatHoldCommasOrQuotesAndKeepsDetailSuccess()
        {
            var operations = Operations();
            // The embedded quotes and comma force the cell to be quoted, with each inner quote
            // doubled.
            operations[0].Text = "Create \"c1\", then add";
            string csv;
            using (var data = new LoggingCsvData())
            {
                data.Populate(operations);
                csv = CsvWriter.FromDataTable(data.GetUnderlyingTable());
            }

            var lines = csv.Split(Environment.NewLine);
            Assert.StartsWith("\"Create \"\"c1\"\", then add\",", lines[1]);
            // The fifth data row is the detail, whose own success cell reads True while the
            // low-level row above it reads False.
            Assert.Equal(new[] { "Machine added", "True" }, lines[5].Split(',').Skip(16).Take(2));
        }
    }
}
