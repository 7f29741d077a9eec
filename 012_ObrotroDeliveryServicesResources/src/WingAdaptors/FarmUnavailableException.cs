/*
 * Defines an ApplicationException subtype that callers can raise with no details, a message, or a
 * message wrapping an underlying exception.
 */
using System;
using System.Runtime.Serialization;

namespace Obrotro.DeliveryServices.ResourcesCommon.Wing.WingAdaptors
{
    public class FarmUnavailableException : System.ApplicationException
    {
        public FarmUnavailableException()
        {
        }

        public FarmUnavailableException(string message) : base(message)
        {
        }

        /// <summary>
        /// Passes the caught cause on as InnerException, so its stack trace stays visible.
        /// </summary>
        public FarmUnavailableException(string message, Exception inner) : base(message, inner)
        {
        }

        protected FarmUnavailableException(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
