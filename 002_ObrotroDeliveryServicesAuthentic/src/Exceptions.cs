using System;

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Exceptions
{
    /// <summary>The gateway's callback web service answered with a failure.</summary>
    [Serializable]
    public class AGException : Exception
    {
        public AGException(string message) : base(message) { }

        public AGException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>A callback web service of the gateway could not be reached.</summary>
    [Serializable]
    public class AGCommunicationException : AGException
    {
        public AGCommunicationException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>The request came from a gateway that is not configured, or not from its addresses.</summary>
    [Serializable]
    public class GatewayNotTrustedException : Exception
    {
        public GatewayNotTrustedException(string message) : base(message) { }
    }
}

namespace Obrotro.Authentication.UserCredentialServices
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The fault detail of the federated authentication server; Reason is its numeric failure reason.
    /// </summary>
    [DataContract]
    public class FederatedAuthenticationServerFault
    {
        [DataMember]
        public int Reason { get; set; }
    }
}

namespace Obrotro.DeliveryServices.Authentication.GallaVik.AGAuthService
{
    public delegate void GetAccessInformationCompletedEventHandler(object sender, GetAccessInformationCompletedEventArgs e);

    public delegate void LogoutCompletedEventHandler(object sender, LogoutCompletedEventArgs e);
}
