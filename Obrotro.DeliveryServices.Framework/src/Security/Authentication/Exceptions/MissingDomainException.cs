/*
 * Thrown by UserInfo.Parse when a bare name has neither a given domain nor a default domain.
 */
using System;

namespace Obrotro.DeliveryServices.Security.Authentication.Exceptions
{
    [Serializable]
    public class MissingDomainException : Exception
    {
        public MissingDomainException() { }

        public MissingDomainException(string message) : base(message) { }
    }
}
