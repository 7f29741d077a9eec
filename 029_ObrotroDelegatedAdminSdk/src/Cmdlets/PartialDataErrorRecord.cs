/*
 * Builds an error record that reports truncated results, using the PartialData return code and the
 * OperationStopped category. The message comes from a caller-supplied format filled with the
 * returned count and the total count, and the total is also stored as a property and added as a
 * string entry.
 */
using System.Globalization;
using System.Management.Automation;
using Obrotro.DelegatedAdmin.Sdk.Utility;

namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets
{
    public class PartialDataErrorRecord : SdkErrorRecord
    {
        /// <summary>
        /// Placeholder {0} gets resultCount and {1} gets the total, or "(unknown)" when it is null.
        /// For example, "Got {0} of {1}" with 50 and null gives "Got 50 of (unknown)".
        /// </summary>
        public PartialDataErrorRecord(int resultCount, int? totalAvailableResultCount, string format)
            : base(
                new PartialDataException(string.Format(CultureInfo.CurrentCulture, format, resultCount, totalAvailableResultCount.HasValue ? totalAvailableResultCount.Value.ToString(CultureInfo.CurrentCulture) : "(unknown)")),
                ReturnCode.PartialData,
                ErrorCategory.OperationStopped,
                null)
        {
            this.TotalAvailableResultCount = totalAvailableResultCount;
            // When the total is null, Nullable's ToString produces an empty string here rather
            // than "(unknown)".
            Add("TotalAvailableResultCount", totalAvailableResultCount.ToString());
        }

        public int? TotalAvailableResultCount
        {
            get;
            // Only the constructor sets this.
            private set;
        }

        private class PartialDataException : System.Exception
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="PartialDataException" /> class.
            /// </summary>
            /// <param name="message">The message that describes the error.</param>
            public PartialDataException(string message)
                : base(message)
            {
            }
        }
    }
}
