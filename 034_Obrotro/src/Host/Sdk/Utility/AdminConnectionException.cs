/*
 * Exception for connection setup errors. Its message is the string-table text for the return code,
 * formatted with the given arguments, and it keeps the code and category for callers.
 */
using System;
using System.Globalization;
using System.Management.Automation;

namespace Obrotro.Host.Sdk.Utility
{
    public class AdminConnectionException : Exception
    {
        public AdminConnectionException(ReturnCode errorId, ErrorCategory errorCategory,
            params object[] args)
            : base(string.Format(CultureInfo.InvariantCulture,
                StringTable.GetStringForCode(errorId), args))
        {
            ErrorId = errorId;
            ErrorCategory = errorCategory;
        }

        public ReturnCode ErrorId { get; private set; }

        public ErrorCategory ErrorCategory { get; private set; }
    }
}
