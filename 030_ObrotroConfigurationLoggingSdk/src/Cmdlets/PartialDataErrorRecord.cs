using System;
using System.Globalization;
using System.Management.Automation;
using Obrotro.ConfigurationLogging.Sdk.Utility;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    /// <summary>
    /// An error record used to report that partial data exists.
    /// </summary>
    public class PartialDataErrorRecord : SdkErrorRecord
    {
        /// <summary>
        /// Exception that is placed into the ErrorRecord.
        /// </summary>
        private class PartialDataException : Exception
        {
            /// <summary>
            /// Initializes a new instance of the PartialDataException class.
            /// </summary>
            /// <param name="message">Associated message.</param>
            public PartialDataException(string message) : base(message) { }
        }

        /// <summary>
        /// Initializes a new instance of the PartialDataErrorRecord class.
        /// </summary>
        /// <param name="resultCount">Number of results generated.</param>
        /// <param name="totalAvailableResultCount">Total number of results available.</param>
        /// <param name="format">A common error message format to use.</param>
        public PartialDataErrorRecord(int resultCount, int? totalAvailableResultCount, string format)
            : base(new PartialDataException(String.Format(CultureInfo.CurrentCulture, format,
            resultCount, totalAvailableResultCount.HasValue ? totalAvailableResultCount.Value.ToString(CultureInfo.CurrentCulture) : "(unknown)")), ReturnCode.PartialData, ErrorCategory.OperationStopped, null)
        {
            // The count is formatted with the current culture for display. An unknown count shows
            // as "(unknown)".
            this.TotalAvailableResultCount = totalAvailableResultCount;
            // Null.ToString() on an int? gives an empty string, so an unknown total is stored as
            // "".
            this.Add("TotalAvailableResultCount", totalAvailableResultCount.ToString());
        }

        /// <summary>
        /// Gets total number of results available.
        /// </summary>
        public int? TotalAvailableResultCount { get; private set; }
    }
}
