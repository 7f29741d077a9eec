using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Text.RegularExpressions;

namespace Obrotro.Configuration.Sdk.Utility
{
    /// <summary>
    /// Represents a Sdk server error from the back end server.
    /// </summary>
    public class SdkErrorRecord : ErrorRecord
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SdkErrorRecord" /> class.
        /// </summary>
        /// <param name="cause">The cause.</param>
        public SdkErrorRecord(ReturnRecord cause, Func<string, string> returnCodeTable, Func<string, string, string> statusCodeTable)
            : this(cause, returnCodeTable, statusCodeTable, ErrorCategory.InvalidOperation)
        {
        }

        private readonly Dictionary<string, string> errorData = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SdkErrorRecord" /> class.
        /// </summary>
        /// <param name="cause">The cause.</param>
        /// <param name="category">The category.</param>
        public SdkErrorRecord(ReturnRecord cause, Func<string, string> returnCodeTable, Func<string, string, string> statusCodeTable, ErrorCategory category)
            : base(CreateExceptionFromCause(cause, returnCodeTable, statusCodeTable, category), returnCodeTable(cause.ReturnType) + "." + cause.ReturnValue, category, null)
        {
            // OtherData is optional on the record; entries are copied so later changes to the
            // record do not alter this error, and duplicate keys keep the last value.
            if (cause.OtherData != null)
            {
                foreach (var key in cause.OtherData.Keys)
                {
                    errorData[key] = cause.OtherData[key];
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SdkErrorRecord" /> class.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="errorId">The error id.</param>
        /// <param name="errorCategory">The error category.</param>
        /// <param name="targetObject">The target object.</param>
        protected SdkErrorRecord(Exception exception, ReturnCode errorId, ErrorCategory errorCategory, object targetObject)
            : base(exception, "Obrotro.XDPowerShell.Status." + errorId.ToString(), errorCategory, targetObject)
        {
        }

        public IDictionary<string, string> ErrorData
        {
            get
            {
                return errorData;
            }
        }

        /// <summary>
        /// Factory for errors raised locally, whose id is built from the ReturnCode name rather
        /// than a server record.
        /// </summary>
        public static ErrorRecord CreateErrorRecord(Exception exception, ReturnCode errorId, ErrorCategory errorCategory = ErrorCategory.NotSpecified, object targetObject = null)
        {
            return new SdkErrorRecord(exception, errorId, errorCategory, targetObject);
        }

        /// <summary>
        /// Lets derived records add entries to ErrorData; an existing key is overwritten.
        /// </summary>
        protected void Add(string key, string value)
        {
            errorData[key] = value;
        }

        /// <summary>
        /// Creates an exception from the cause.
        /// </summary>
        /// <param name="cause">The cause.</param>
        /// <param name="category">The category.</param>
        /// <returns></returns>
        private static Exception CreateExceptionFromCause(ReturnRecord cause, Func<string, string> returnCodeTable, Func<string, string, string> statusCodeTable, ErrorCategory category)
        {
            // A return type ending in ".ReturnCode" is looked up by value in the return code
            // table; any other type goes to the status table, which knows only types ending in
            // "ConfigurationStatus".
            string message = cause.ReturnType.EndsWith(".ReturnCode", StringComparison.Ordinal) ? returnCodeTable(cause.ReturnValue) : statusCodeTable(cause.ReturnValue, cause.ReturnType);
            var formatItemsList = new List<string>();
            if (cause.FormatItems != null)
            {

                formatItemsList.AddRange(cause.FormatItems);
            }

            // When no message is found, the generic unknown-error text is used and the single
            // format item carries the table name, value and original items, e.g.
            // "Obrotro.XDPowerShell.Status.Foo : a; b".
            if (string.IsNullOrEmpty(message))
            {
                message = returnCodeTable("__Unknown__");
                formatItemsList = new List<string> { returnCodeTable(cause.ReturnType) + "." + cause.ReturnValue + " : " + string.Join("; ", formatItemsList.ToArray()) };
            }

            // Collects every "{n}" placeholder so string.Format below has an argument for each
            // index.
            var regex = new Regex(@"\{(?<index>\d+)\}", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            var indices = regex.Matches(message).OfType<Match>().Select(x => x.Groups["index"].ToString()).Select(x => int.Parse(x, CultureInfo.InvariantCulture)).ToList();
            // The argument count is the highest index plus one, not the number of matches: "{0}
            // {2}" needs three items even with two placeholders.
            int formatCount = indices.Count == 0 ? 0 : indices.Max() + 1;
            if (formatItemsList.Count < formatCount)
            {
                // Missing items are filled with "?" so string.Format never throws FormatException
                // on a short server list.
                formatItemsList.AddRange(Enumerable.Range(0, formatCount - formatItemsList.Count).Select(x => "?"));
            }

            string formattedMessage = string.Format(CultureInfo.InvariantCulture, message, formatItemsList.ToArray());
            // PermissionDenied maps to UnauthorizedAccessException; every other category becomes
            // InvalidOperationException.
            if (category == ErrorCategory.PermissionDenied)
            {
                return new UnauthorizedAccessException(formattedMessage);
            }
            else
            {
                return new InvalidOperationException(formattedMessage);
            }
        }
    }
}
