using System;
using System.Globalization;
using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Utility
{
    /// <summary>
    /// Custom exception to represent common exception handling for admin connection issues.  
    /// ErrorId and ErrorCategory properties on the instance will place ErrorRecord information onto the command invocation.
    /// </summary>
    public class AdminConnectionException : Exception
    {
        /// <summary>
        /// Constructs an AdminConnectionException based on a ReturnCode describing an failure situation.
        /// </summary>
        /// <param name="errorId">The error condition to test, from ReturnCode.resx</param>
        /// <param name="errorCategory">Powershell friendly category of the error</param>
        /// <param name="args">Optional array of object parameters that contains zero or more objects to format.</param>
        /// <example>   
        ///             throw new AdminConnectionException(ReturnCode.ObjectNotFound, ErrorCategory.InvalidOperation, "5000:PVSMaster");
        /// </example>
        public AdminConnectionException(ReturnCode errorId, ErrorCategory errorCategory, params object[] args)
            : base(string.Format(CultureInfo.InvariantCulture, StringTable.GetStringForCode(errorId), args))
        {
            ErrorId = errorId;
            ErrorCategory = errorCategory;
        }

        /// <summary>
        /// Gets the ReturnCode used to generate the exception.
        /// </summary>
        public ReturnCode ErrorId { get; private set; }

        /// <summary>
        /// Gets the PowerShell ErrorCategory that contains error classification information.
        /// </summary>
        public ErrorCategory ErrorCategory { get; private set; }
    }
}
