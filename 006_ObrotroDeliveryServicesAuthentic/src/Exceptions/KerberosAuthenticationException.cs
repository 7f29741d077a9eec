/*
 * Exception type for Kerberos authentication failures; its constructors just pass a message and an
 * inner exception to Exception.
 */
using System;

namespace Obrotro.DeliveryServices.Authentication.Kerberos.Exceptions
{
    public class KerberosAuthenticationException : Exception
    {
        public KerberosAuthenticationException() { }
        public KerberosAuthenticationException(string message) : base(message) { }
        public KerberosAuthenticationException(string message, Exception inner) : base(message, inner) { }
    }
}
