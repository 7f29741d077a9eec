using System;

namespace Obrotro.DeliveryServices.Security.Authentication.Exceptions
{
    /// <summary>The domain is not allowed, or is not a valid domain name; the message says which.</summary>
    [Serializable]
    public class InvalidDomainException : Exception
    {
        public InvalidDomainException(string message) : base(message) { }
    }
}
