using System;

namespace Obrotro.DeliveryServices.Security.Messages.Exceptions
{
    /// <summary>An authentication service answered a request token with something that is not a token response.</summary>
    [Serializable]
    public class RequestTokenResponseException : Exception
    {
        public RequestTokenResponseException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>An authentication service answered with a content type other than the one asked for.</summary>
    [Serializable]
    public class UnexpectedResponseContentTypeException : Exception
    {
        public UnexpectedResponseContentTypeException(string expected, string actual)
            : base("Expected a response of type " + expected + ", got " + (actual ?? "none") + ".")
        {
        }
    }
}
