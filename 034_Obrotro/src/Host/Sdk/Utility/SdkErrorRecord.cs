/*
 * Builds PowerShell error records from a service return record, or from an exception plus an enum
 * code, and keeps a string dictionary of extra error data. The public constructors turn a
 * ReturnRecord into an exception through the caller's lookup tables. They form the error id from
 * the table text for the return type, a dot, and the return value. The protected constructor, used
 * by derived records and CreateErrorRecord, prefixes the enum name instead. Derived classes add
 * entries through Add.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Text.RegularExpressions;

namespace Obrotro.Host.Sdk.Utility
{
    public class SdkErrorRecord : ErrorRecord
    {
        public SdkErrorRecord(ReturnRecord cause,
            Func<string, string> returnCodeTable, Func<string, string, string> statusCodeTable)
            : this(cause, returnCodeTable, statusCodeTable, ErrorCategory.InvalidOperation)
        {
        }

        private readonly Dictionary<string, string> errorData = new Dictionary<string, string>();

         public SdkErrorRecord(ReturnRecord cause,
            Func<string, string> returnCodeTable,
            Func<string, string, string> statusCodeTable,
            ErrorCategory category)
            : base(CreateExceptionFromCause(cause, returnCodeTable, statusCodeTable, category),
                returnCodeTable(cause.ReturnType) + "." + cause.ReturnValue,
                category,
                null)
        {
            // Entries are copied one by one into this record's own dictionary, so ErrorData is a
            // separate object from OtherData.
            if (cause.OtherData != null) {
                foreach(string key in cause.OtherData.Keys) {
                    this.errorData[key] = cause.OtherData[key];
                }
            }

        }

        /// <summary>
        /// The error id is "Obrotro.XDPowerShell.Status." followed by the enum member name.
        /// </summary>
        protected SdkErrorRecord(Exception exception, Enum errorId, ErrorCategory errorCategory, object targetObject)
            : base(exception,
            // ReSharper disable once RedundantStringFormatCall
                string.Format(CultureInfo.CurrentCulture, @"Obrotro.XDPowerShell.Status.{0}", errorId),
                errorCategory, targetObject)
        {
        }

        public IDictionary<string, string> ErrorData { 
            get {
                return errorData;
            }
        }

        public static ErrorRecord CreateErrorRecord(Exception exception, Enum errorId,
            ErrorCategory errorCategory = ErrorCategory.NotSpecified, object targetObject = null)
        {
            return new SdkErrorRecord(exception, errorId, errorCategory, targetObject);
        }

        /// <summary>
        /// Overwrites an existing key rather than throwing.
        /// </summary>
        protected void Add(string key, string value)
        {
            this.errorData[key] = value;
        }

        /// <summary>
        /// Return types ending in ".ReturnCode" look up their message in returnCodeTable by value;
        /// all others go to statusCodeTable with the type.
        /// </summary>
        private static Exception CreateExceptionFromCause(ReturnRecord cause,
            Func<string, string> returnCodeTable,
            Func<string, string, string> statusCodeTable,
            ErrorCategory category)
        {
            //if this is our result code, use our enhanced table
            //otherwise it's an unknown status code, use our standard one
            var message = cause.ReturnType.EndsWith(".ReturnCode", StringComparison.Ordinal)
                ? returnCodeTable(cause.ReturnValue)
                : statusCodeTable(cause.ReturnValue, cause.ReturnType);

            var formatItems = new List<string>();
            if (cause.FormatItems != null)
                formatItems.AddRange(cause.FormatItems);

            // With no message, the generic unknown text is used. Its single format item becomes
            // the type text, a dot, the value, " : " and the original items joined by "; ", so
            // those items stay visible.
            if (string.IsNullOrEmpty(message))
            {
                message = returnCodeTable("__Unknown__");
                formatItems = new List<string> { returnCodeTable(cause.ReturnType) + "." + cause.ReturnValue + " : " + string.Join("; ", formatItems.ToArray()) };
            }

            // Collects each numbered placeholder such as {2}; maxPlaceholder is the highest index
            // plus one. For a message with {0} and {2} it is 3, so with two items one "?" is
            // appended and string.Format gets an argument for every index.
            var regex = new Regex(@"\{(?<index>\d+)\}", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            var placeholders = regex.Matches(message).OfType<Match>().Select(x => x.Groups["index"].ToString()).Select(x => int.Parse(x, CultureInfo.InvariantCulture)).ToList();
            var maxPlaceholder = placeholders.Count == 0 ? 0 : placeholders.Max() + 1;
            if (formatItems.Count < maxPlaceholder)
                formatItems.AddRange(Enumerable.Range(0, maxPlaceholder - formatItems.Count).Select(x => "?"));

            var text = string.Format(CultureInfo.InvariantCulture, message, formatItems.ToArray());

            // PermissionDenied yields UnauthorizedAccessException; every other category yields
            // InvalidOperationException.
            if (category != ErrorCategory.PermissionDenied) 
                return new InvalidOperationException(text);
            return new UnauthorizedAccessException(text);
        }

    }
}
