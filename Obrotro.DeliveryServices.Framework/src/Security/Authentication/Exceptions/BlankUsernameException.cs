/*
 * Thrown by UserInfo.Parse when the user name is null, empty or whitespace.
 */
using System;

namespace Obrotro.DeliveryServices.Security.Authentication.Exceptions
{
    [Serializable]
    public class BlankUsernameException : Exception
    {
        public BlankUsernameException() { }

        public BlankUsernameException(string message) : base(message) { }
    }
}
