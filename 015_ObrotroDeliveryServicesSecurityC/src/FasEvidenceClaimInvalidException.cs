/*
 * An exception type that adds no members of its own; each of its four constructors passes its
 * arguments straight to the matching Exception constructor.
 */
#region

using System;
using System.Runtime.Serialization;

#endregion

namespace Obrotro.DeliveryServices.Security.Claims.Specializations.Fas
{
    [Serializable]
    public class FasEvidenceClaimInvalidException : Exception
    {
        public FasEvidenceClaimInvalidException()
        {
        }

        public FasEvidenceClaimInvalidException(string message)
            : base(message)
        {
        }

        public FasEvidenceClaimInvalidException(string message, Exception exception)
            : base(message, exception)
        {
        }

        /// <summary>
        /// Deserialization constructor that goes with [Serializable]; the base class restores the
        /// standard Exception fields from info.
        /// </summary>
        public FasEvidenceClaimInvalidException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
