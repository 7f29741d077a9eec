/*
 * Defines the records for configuration-change and admin-activity logging, plus site settings and
 * a text-length helper. A HighLevelOperation groups LowLevelOperation records, which point back to
 * it through HighLevelOperationId. Each low-level record carries OperationDetail entries for the
 * targets it touched. OperationTextRestrictor caps strings and parameter maps at 1000 characters.
 * Site holds a logging state, a locale string and a metadata map.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Obrotro.ConfigurationLogging.Shared
{
    public enum OperationType
    {
        ConfigurationChange,
        AdminActivity
    }

    public class HighLevelOperation
    {
        /// <summary>
        /// Parameters starts as an empty Hashtable, so entries can be added without a null check
        /// unless a caller replaces it.
        /// </summary>
        public HighLevelOperation()
        {
            Parameters = new Hashtable();
        }

        public Guid Id { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public bool? IsSuccessful { get; set; }
        public string AdminMachineIP { get; set; }
        public string User { get; set; }
        public string Text { get; set; }
        public string Source { get; set; }
        public OperationType OperationType { get; set; }
        public string[] TargetTypes { get; set; }
        public Hashtable Parameters { get; set; }
    }

    public class LowLevelOperation
    {
        public LowLevelOperation()
        {
            Parameters = new Hashtable();
        }

        public Guid Id { get; set; }
        /// <summary>
        /// Links this record to its parent HighLevelOperation. StartTime here is required, unlike
        /// the parent's nullable one.
        /// </summary>
        public Guid HighLevelOperationId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public bool? IsSuccessful { get; set; }
        public string User { get; set; }
        public string AdminMachineIP { get; set; }
        public string Text { get; set; }
        public string Source { get; set; }
        public string SourceSdk { get; set; }
        public OperationType OperationType { get; set; }
        public string[] TargetTypes { get; set; }
        public OperationDetail[] Details { get; set; }
        public Hashtable Parameters { get; set; }
    }

    public class OperationDetail
    {
        public string TargetUid { get; set; }
        public string TargetName { get; set; }
        public string TargetType { get; set; }
        public string Text { get; set; }
        public string PropertyName { get; set; }
        public string NewValue { get; set; }
        public string PreviousValue { get; set; }
        public string AddValue { get; set; }
        public string RemoveValue { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public bool? IsSuccessful { get; set; }
    }

    public static class OperationTextRestrictor
    {
        private const int MaxPermittedLength = 1000;

        /// <summary>
        /// Null or empty input is returned unchanged. A string of exactly 1000 characters is kept
        /// as is.
        /// </summary>
        public static string TruncateString(string input)
        {
            string output = input;

            // A 1500-character input becomes its first 997 characters plus "...", so the output is
            // exactly 1000 characters.
            if (!string.IsNullOrEmpty(input) && input.Length > MaxPermittedLength)
            {
                output = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                      "{0}...", input.Substring(0, MaxPermittedLength - 3));
            }

            return output;
        }

        /// <summary>
        /// Null or empty maps are returned as the same reference. Otherwise a new Dictionary is
        /// built with each key and value truncated.
        /// </summary>
        public static IDictionary<string, string> TruncateParameters(IDictionary<string, string> input)
        {
            IDictionary<string, string> output = input;

            if (input != null && input.Count > 0)
            {
                output = new Dictionary<string, string>();

                // If two keys share their first 997 characters, they truncate to the same key, and
                // Add throws ArgumentException.
                foreach (KeyValuePair<string, string> param in input)
                    output.Add(TruncateString(param.Key), TruncateString(param.Value));
            }

            return output;
        }
    }

    public enum LoggingLocale { English, Japanese, Chinese, Unknown };
    public enum LoggingState { Disabled, Enabled, Mandatory, NotSupported, Unknown };

    [Serializable]
    public class Site
    {
        public LoggingState State { get; set; }
        public string Locale { get; set; }
        public Dictionary<string, string> MetadataMap { get; set; }
    }
}
