/*
 * Defines an exception type for failed Cas ticket requests, built either empty or wrapping an
 * underlying cause.
 */
using System;

namespace Obrotro.DeliveryServices.ResourcesCommon.Wing.Cas.Messages.Exceptions
{
    public class RequestCasTicketResponseException : Exception
    {
        public RequestCasTicketResponseException()
        {
        }

        /// <summary>
        /// Passes both to the base Exception, keeping the original error as InnerException.
        /// </summary>
        public RequestCasTicketResponseException(string message, Exception inner)
            : base(message, inner)
        {
            //no-op
        }
    }
}
