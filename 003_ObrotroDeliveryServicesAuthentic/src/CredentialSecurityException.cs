/*
 * Exception type whose constructors pass a message, and optionally the causing exception, straight
 * to System.Exception.
 */
using System;

namespace Obrotro.DeliveryServices.Authentication.CredentialSecurity
{
    public class CredentialSecurityException : Exception
    {
        public CredentialSecurityException(string Message)
            : base(Message)
        {

        }
        /// <summary>
        /// Passing inner keeps the underlying error available through InnerException.
        /// </summary>
        public CredentialSecurityException(string Message, Exception inner)
            : base(Message, inner)
        {

        }
    }
}
