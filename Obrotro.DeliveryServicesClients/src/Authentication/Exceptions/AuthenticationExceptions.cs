using System;

namespace Obrotro.DeliveryServicesClients.Authentication.Exceptions
{
    /// <summary>The token validation service gave no challenge, so the protocol choices cannot be asked for.</summary>
    [Serializable]
    public class NullChallengeException : Exception
    {
        public NullChallengeException() : base("No challenge was received from the token validation service.") { }
    }

    /// <summary>A sign-in came in a new session, which has nowhere to keep its primary token.</summary>
    [Serializable]
    public class NoSessionForAuthenticationException : Exception
    {
        public NoSessionForAuthenticationException() : base("The sign-in came in a new session.") { }
    }

    /// <summary>The token issuing service does not offer the protocol.</summary>
    [Serializable]
    public class ProtocolNotAvailableException : Exception
    {
        public ProtocolNotAvailableException(string protocol) : base("The protocol " + protocol + " is not available.") { }
    }
}
