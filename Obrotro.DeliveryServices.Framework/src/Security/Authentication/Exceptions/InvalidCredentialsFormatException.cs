/*
 * Thrown by UserInfo.Parse for input such as "a\b\c" or "@corp", or for any non-principal name
 * when a principal name is required.
 */
using System;

namespace Obrotro.DeliveryServices.Security.Authentication.Exceptions
{
    [Serializable]
    public class InvalidCredentialsFormatException : Exception
    {
        public InvalidCredentialsFormatException() { }

        public InvalidCredentialsFormatException(string message) : base(message) { }
    }
}
