/*
 * Base type for the credential-format exceptions, with the three usual constructors for a message
 * or an inner exception.
 */
using System;

namespace Obrotro.DeliveryServices.WING.Exceptions
{
    public class InvalidCredentialsFormatException : Exception
    {
        public InvalidCredentialsFormatException()
            : base()
        {   
        }

        public InvalidCredentialsFormatException(string message)
            : base(message)
        {   
        }

        public InvalidCredentialsFormatException(string message, Exception inner)
            : base(message, inner)
        {   
        }
    }
}
