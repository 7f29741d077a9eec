/*
 * Holds a ReturnCode and a PowerShell ErrorCategory. Its message is the StringTable text for that
 * code, formatted in the invariant culture with the given arguments; for example,
 * InvalidPortNumber is filled in with the rejected server and port string.
 */
using System;
using System.Globalization;
using System.Management.Automation;

namespace Obrotro.DelegatedAdmin.Sdk.Utility
{
    /// <summary>
    /// Exception from connecting with back-end Administrative server.
    /// </summary>
    public class AdminConnectionException : Exception
    {
        public AdminConnectionException(ReturnCode errorId, ErrorCategory errorCategory, params object[] args)
            : base(string.Format(CultureInfo.InvariantCulture, StringTable.GetStringForCode(errorId), args))
        {
            this.ErrorId = errorId;
            this.ErrorCategory = errorCategory;
        }

        public ReturnCode ErrorId
        {
            get;
            private set;
        }

        public ErrorCategory ErrorCategory
        {
            get;
            private set;
        }
    }
}
