using System;

namespace Obrotro.DeliveryServices.ResourcesCommon.Customization
{
    public class ValidationException : Exception
    {
        /// <summary>
        /// Message is a format string, so literal braces must be doubled or string.Format throws
        /// FormatException.
        /// </summary>
        public ValidationException(string errorMsg, params object[] parameters) : base(string.Format(errorMsg, parameters))
        {
        }

        // used for wrapping inner exceptions
        public ValidationException(string errorMsg, Exception innerException) : base(errorMsg, innerException)
        {
        }
    }

    //used for wrapping errors originating in user code, to provide us with better stack trace
    public class UserCodeException : Exception
    {
        /// <summary>
        /// Keeps the user exception as InnerException, preserving its original stack trace.
        /// </summary>
        public UserCodeException(string errorMsg, Exception innerException) :
            base(errorMsg, innerException)
        {
        }
    }
}
