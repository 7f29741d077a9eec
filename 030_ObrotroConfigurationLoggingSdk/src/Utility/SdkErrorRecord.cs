using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Security.Cryptography;
using Obrotro.ConfigurationLogging.Sdk;
using Obrotro.Diagnostics;
using System.Text.RegularExpressions;

namespace Obrotro.ConfigurationLogging.Sdk.Utility
{
    /// <summary>
    /// A PowerShell error record that can be constructed from any arbitrary
    /// exception and returned to a client.
    /// </summary>
    public class SdkErrorRecord : ErrorRecord
    {
        /// <summary>
        /// Error data that should be copied to the remote PowerShell layer.
        /// </summary>
        Dictionary<string, string> errorData = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the SdkErrorRecord class.
        /// </summary>
        /// <param name="cause">Lib/XML API error.</param>
        /// <param name="returnCodeTable">Mapping from returncode enum value to localized message function.</param>
        /// <param name="statusCodeTable">Mapping from underlying service enum types to status value and a localized message function.</param>
        public SdkErrorRecord(ReturnRecord cause, Func<string, string> returnCodeTable, Func<string, string, string> statusCodeTable)
            : this(cause, returnCodeTable, statusCodeTable, ErrorCategory.InvalidOperation)
        {
        }

        /// <summary>
        /// Initializes a new instance of the SdkErrorRecord class with a specific
        /// ErrorCategory.
        /// </summary>
        /// <param name="cause">Lib/XML API error.</param>
        /// <param name="returnCodeTable">Mapping from returncode enum value to localized message function.</param>
        /// <param name="statusCodeTable">Mapping from underlying service enum types to status value and a localized message function.</param>
        /// <param name="category">Category to use</param>
        public SdkErrorRecord(ReturnRecord cause, Func<string, string> returnCodeTable, Func<string, string, string> statusCodeTable, ErrorCategory category)
            : base(CreateExceptionFromCause(cause, returnCodeTable, statusCodeTable, category),
                   returnCodeTable(cause.ReturnType) + "." + cause.ReturnValue, category, null)
        {
            // The service has returned other data that would be useful to log, so consume it here.
            if (cause.OtherData != null)
            {
                // Later keys overwrite earlier ones. Values are stored as given, including null.
                foreach (string key in cause.OtherData.Keys)
                {
                    errorData[key] = cause.OtherData[key];
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the SdkErrorRecord class.
        /// </summary>
        /// <param name="exception">Exception that forced this error to be reported.</param>
        /// <param name="errorId">A well-known error identifier.</param>
        /// <param name="errorCategory">Type of error being reported.</param>
        /// <param name="targetObject">Target of the error action.</param>
        protected SdkErrorRecord(Exception exception, ReturnCode errorId, ErrorCategory errorCategory, object targetObject)
            : base(exception, "Obrotro.XDPowerShell.Status." + errorId, errorCategory, targetObject)
        {
        }

        /// <summary>
        /// Gets exception data inherited from a ReturnRecord.
        /// This data can be sent to the remote PowerShell layer.
        /// </summary>
        public IDictionary<string, string> ErrorData
        {
            get
            {
                return this.errorData;
            }
        }

        /// <summary>
        /// Creates an ErrorRecord from an arbitrary exception.
        /// </summary>
        /// <param name="exception">Exception to include.</param>
        /// <param name="errorId">Error Id string used to deliver actionable information
        /// back to the user.</param>
        /// <param name="errorCategory">Category of the error raised.</param>
        /// <param name="targetObject">Object that the error is directed towards.</param>
        /// <returns>A new taskerror record</returns>
        public static ErrorRecord CreateErrorRecord(Exception exception, ReturnCode errorId, ErrorCategory errorCategory = ErrorCategory.NotSpecified, object targetObject = null)
        {
            return new SdkErrorRecord(exception, errorId, errorCategory, targetObject);
        }

        /// <summary>
        /// Adds an indexed value to the error record.
        /// </summary>
        /// <param name="key">Name of the indexed value.</param>
        /// <param name="value">Indexed value.</param>
        protected void Add(string key, string value)
        {
            this.errorData[key] = value;
        }

        /// <summary>
        /// Using supplied information, creates an exception that can be added to the error record.
        /// </summary>
        /// <param name="cause">Lib/XML API error.</param>
        /// <param name="returnCodeTable">Mapping from returncode enum value to localized message function.</param>
        /// <param name="statusCodeTable">Mapping from underlying service enum types to status value and a localized message function.</param>
        /// <param name="category">Category of the error that will go into the exception.</param>
        /// <returns>Exception.</returns>
        private static Exception CreateExceptionFromCause(ReturnRecord cause, Func<string, string> returnCodeTable, Func<string, string, string> statusCodeTable, ErrorCategory category)
        {
            // We're sending a specific error message one way or another, so format and create a new
            // exception of the appropriate type.
            string resultPattern;
            // Types ending in ".ReturnCode" go through the return-code table. All others look up
            // the value together with its type.
            resultPattern = cause.ReturnType.EndsWith(".ReturnCode", StringComparison.Ordinal)
                                ? returnCodeTable(cause.ReturnValue)
                                : statusCodeTable(cause.ReturnValue, cause.ReturnType);

            List<string> fragments = new List<string>();
            if (cause.FormatItems != null)
                fragments.AddRange(cause.FormatItems);

            // If no message is found, the generic unknown pattern is used, and the fragments
            // collapse into one string naming the type, the value and the original items.
            if (string.IsNullOrEmpty(resultPattern))
            {
                resultPattern = returnCodeTable("__Unknown__");
                fragments = new List<string>
                {
                   returnCodeTable(cause.ReturnType) + "." + cause.ReturnValue + " : " + String.Join("; ", fragments.ToArray())
                };
            }

            Regex findReplacementTokens = new Regex(@"\{(?<index>\d+)\}", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Collects every {n} placeholder index. Formatted forms such as {0:N} do not match and
            // are not counted.
            var indices = (from index in findReplacementTokens.Matches(resultPattern).OfType<Match>()
                           select index.Groups["index"].ToString() into index
                           select int.Parse(index, CultureInfo.InvariantCulture)).ToList();
            // The highest index sets the needed count. For example, "{0} and {3}" needs four
            // fragments.
            int length = indices.Count == 0 ? 0 : indices.Max() + 1;

            // Missing fragments are filled with "?" so String.Format never throws for too few
            // arguments.
            if (fragments.Count < length)
            {
                fragments.AddRange(from num in Enumerable.Range(0, length - fragments.Count)
                                   select "?");
            }

            // Stray braces in a looked-up pattern will still make this throw FormatException.
            string exceptionString = String.Format(CultureInfo.InvariantCulture, resultPattern, fragments.ToArray());
            // Only PermissionDenied produces UnauthorizedAccessException; every other category
            // gives InvalidOperationException.
            if (category != ErrorCategory.PermissionDenied)
            {
                return new InvalidOperationException(exceptionString);
            }
            else
            {
                return new System.UnauthorizedAccessException(exceptionString);
            }
        }
    }
}
