/*
 * Defines an UnauthorizedAccessException subtype that carries the message, an optional inner
 * exception and the name of the operation that was refused.
 */
using System;

namespace Obrotro.Fma.Sdk.DelegatedAdminInterfaces
{
    public class AuthorizationFailureException : UnauthorizedAccessException
    {
        public AuthorizationFailureException(string message, string operation, Exception inner)
            : base(message, inner)
        {
            Operation = operation;
        }

        public AuthorizationFailureException(string message, string operation)
            : base(message)
        {
            Operation = operation;
        }

        public string Operation { get; set; }
    }
}
