using System.Collections.Generic;
using Obrotro.DeliveryServices.CoreUtilities;

namespace Obrotro.DeliveryServicesClients.Utilities
{
    /// <summary>
    /// A call to a store service that takes a token, read as the document of type T; null (default) when the service
    /// answered with a challenge instead.
    /// </summary>
    public static class XmlServiceCall
    {
        public static T Send<T>(string method, string url, string accept, object body, string contentType, string token, IDictionary<string, string> headers, out ObrotroAuthChallenge challenge)
        {
            string text = XmlServiceRequest.Send(method, url, accept, body, contentType, token, headers, out challenge);
            return challenge == null ? XmlParser<T>.Parse(text) : default(T);
        }
    }
}
