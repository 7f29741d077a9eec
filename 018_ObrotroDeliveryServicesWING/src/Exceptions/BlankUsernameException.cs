/*
 * Exception with only the default message, caught and told apart by its type.
 */
using System;

namespace Obrotro.DeliveryServices.WING.Exceptions
{
    public class BlankUsernameException : Exception
    {
        public BlankUsernameException()
            : base()
        {
        }
    }
}
