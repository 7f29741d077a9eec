/*
 * Exception that carries a caller-supplied reason inside a fixed message, as in "The primary token
 * is invalid (reason)".
 */
using System;

namespace Obrotro.Web.AuthControllers.Exceptions
{
    public class InvalidPrimaryTokenException : Exception
    {
        public InvalidPrimaryTokenException(string reason)
            : base("The primary token is invalid (" + reason + ")")
        {
        }
    }
}
