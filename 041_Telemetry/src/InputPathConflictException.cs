/*
 * Exception type whose three constructors pass an optional message and inner exception straight to
 * System.Exception.
 */
using System;

namespace Telemetry
{
    public class InputPathConflictException : System.Exception
    {
        public InputPathConflictException() : base()
        {
        }
        public InputPathConflictException(string message) : base(message)
        {
        }
        /// <summary>
        /// The inner exception becomes InnerException, keeping the underlying failure for handlers.
        /// </summary>
        public InputPathConflictException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
