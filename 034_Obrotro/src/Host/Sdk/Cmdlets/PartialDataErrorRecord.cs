/*
 * Builds a PowerShell error record for a Get operation that returned only part of its results. It
 * keeps the total available count both as a property and as an entry in the error data.
 */
using System;
using System.Globalization;
using System.Management.Automation;

using Obrotro.Host.Sdk.Utility;

namespace Obrotro.Host.Sdk.Cmdlets
{
    //Description: describes errors related to retrieving partial data during a Get-* operation
    public class PartialDataErrorRecord : SdkErrorRecord
    {
        /// <summary>
        /// The format gets the result count as {0} and the total as {1}. When the total is null,
        /// {1} is "(unknown)"; for example, 50 and null give "50" and "(unknown)".
        /// </summary>
        public PartialDataErrorRecord(int resultCount, int? totalAvailableResultCount, string format)
            : base(new PartialDataException(string.Format(CultureInfo.CurrentCulture, format, resultCount, totalAvailableResultCount.HasValue ? totalAvailableResultCount.Value.ToString(CultureInfo.CurrentCulture) : "(unknown)")), ReturnCode.PartialData, ErrorCategory.OperationStopped, null)
        {
            TotalAvailableResultCount = totalAvailableResultCount;
            Add("TotalAvailableResultCount", TotalAvailableResultCount.ToString());
        }

        public int? TotalAvailableResultCount {get; private set;}

        private class PartialDataException : Exception
        {
            public PartialDataException(string message) : base(message) {}
        }
    }
}
