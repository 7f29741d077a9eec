/*
 * Turns a DataTable into one CSV string built in a single StringBuilder. FromDataTable writes the
 * column names first and then each row, passing every value through Escape.
 */
using System.Data;
using System.Text;

namespace Obrotro.ConfigurationLogging.Sdk.Reporting
{
    /// <summary>
    /// Writes a header line, then one line per row, with values joined by commas and quoted only
    /// when they hold a comma, quote or line break.
    /// </summary>
    public static class CsvWriter
    {
        public static string FromDataTable(DataTable data)
        {
            var csv = new StringBuilder();
            WriteColumns(csv, data);
            WriteRows(csv, data);
            return csv.ToString();
        }

        private static void WriteRows(StringBuilder csv, DataTable data)
        {
            foreach (DataRow row in data.Rows)
            {
                WriteRow(csv, row);
            }
        }

        private static void WriteRow(StringBuilder csv, DataRow row)
        {
            bool first = true;

            foreach (DataColumn column in row.Table.Columns)
            {
                if (!first)
                    csv.Append(",");
                else
                    first = false;

                // Escape turns null into an empty field. DBNull.Value also prints as empty,
                // because its ToString returns an empty string.
                csv.Append(Escape(row[column.ColumnName]));
            }

            // AppendLine uses Environment.NewLine, so each record ends with the platform line
            // break.
            csv.AppendLine();
        }

        private static void WriteColumns(StringBuilder csv, DataTable data)
        {
            foreach (DataColumn column in data.Columns)
            {
                // Header values go first into a fresh builder, so its length stands in for a
                // first-column flag.
                if (csv.Length != 0)
                    csv.Append(",");

                csv.Append(Escape(column.ColumnName));
            }

            csv.AppendLine();
        }

        private static string Escape(object value)
        {
            // Quoting is needed only when the text holds a comma, a quote, or a line break;
            // anything else is returned as is.
            string text = value?.ToString() ?? string.Empty;
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
                return text;
            // Inner quotes are doubled and the whole value is wrapped, so x,y becomes "x,y" and
            // say "hi" becomes "say ""hi""".
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}
