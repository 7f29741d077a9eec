/*
 * An exception type with no extra state; each constructor forwards to an Exception base
 * constructor.
 */
#region

using System;
using System.Runtime.Serialization;

#endregion

namespace Obrotro.DeliveryServices.Security.Claims.Specializations.Fas
{
    [Serializable]
    public class MissingUpnException : Exception
    {
        public MissingUpnException(string message) : base(message)
        {
        }

        public MissingUpnException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Passes string.Empty as the message, so a wrapped exception gets an empty message instead
        /// of the base class's default text.
        /// </summary>
        public MissingUpnException(Exception innerException) : base(string.Empty, innerException)
        {
        }

        public MissingUpnException()
        {
        }

        /// <summary>
        /// This is protected, so only subclasses or serialization code can call it; the base class
        /// restores the standard Exception fields.
        /// </summary>
        protected MissingUpnException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
