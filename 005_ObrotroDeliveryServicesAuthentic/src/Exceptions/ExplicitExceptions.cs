using System;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core.Exceptions
{
    /// <summary>A failure of user name and password sign-in or of a password change.</summary>
    [Serializable]
    public class ExplicitAuthenticationException : Exception
    {
        public ExplicitAuthenticationException(string message) : base(message) { }

        public ExplicitAuthenticationException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>The password does not meet the password rules.</summary>
    [Serializable]
    public class PasswordComplexityException : ExplicitAuthenticationException
    {
        public PasswordComplexityException() : base("The password does not meet the password rules.") { }
    }
}
