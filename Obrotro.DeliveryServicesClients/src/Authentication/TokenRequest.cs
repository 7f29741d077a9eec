/*
 * Builds and posts the request token that each sign-in protocol sends, and reads the primary token
 * out of a successful answer. ProtocolAuthenticator keeps one location, realm and lifetime for
 * each protocol and posts through TokenRequest.Post. The HttpBasic, gateway and federation
 * authenticators check the status themselves and call ReadResponse only on 200 OK.
 * ProtocolEnumerator calls Post directly to ask for the protocol choices.
 */
using System;
using System.Collections.Generic;
using Obrotro.DeliveryServices.Mvc.Controllers;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Security.Messages.Exceptions;
using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.DeliveryServicesClients.Authentication
{
    /// <summary>
    /// The request token a sign-in protocol's location is posted (the realm the token is for and its lifetime), and the
    /// token response it answers with.
    /// </summary>
    internal static class TokenRequest
    {
        public static XmlServiceResponse Post(string location, string realm, TimeSpan lifetime, IDictionary<string, string> headers)
        {
            // The headers go through unchanged, so an Authorization header the caller adds decides
            // which credentials the service sees.
            return XmlServiceRequest.Call("POST", location, ControllerConstants.ContentTypes.RequestTokenResponseXml,
                new RequestToken { ForService = realm, RequestedLifetime = lifetime }, ControllerConstants.ContentTypes.RequestTokenXml, headers);
        }

        public static RequestTokenResponse ReadResponse(XmlServiceResponse response)
        {
            string expected = ControllerConstants.ContentTypes.RequestTokenResponseXml;
            // A prefix match lets parameters such as "; charset=utf-8" follow the type. A missing
            // type is refused the same way as a wrong one.
            if (response.ContentType == null || !response.ContentType.StartsWith(expected, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnexpectedResponseContentTypeException(expected, response.ContentType);
            }

            // Only InvalidOperationException is wrapped, with the cause kept as the inner
            // exception. Any other failure passes through as it is.
            try
            {
                return ObrotroAuthToken.ParseResponse(response.Text);
            }
            catch (InvalidOperationException ex)
            {
                throw new RequestTokenResponseException("The token response cannot be read.", ex);
            }
        }
    }

    /// <summary>A sign-in protocol's client: it posts a request token for the realm and lifetime to the protocol's location.</summary>
    public abstract class ProtocolAuthenticator
    {
        private readonly string location;
        private readonly string realm;
        private readonly TimeSpan tokenLifetime;

        protected ProtocolAuthenticator(string location, string realm, TimeSpan tokenLifetime)
        {
            this.location = location;
            this.realm = realm;
            this.tokenLifetime = tokenLifetime;
        }

        protected string Location
        {
            get { return this.location; }
        }

        /// <summary>
        /// Each call builds a new request token from the fields set at construction, so one
        /// authenticator can post many times. Only the headers differ between calls.
        /// </summary>
        protected XmlServiceResponse Post(IDictionary<string, string> headers)
        {
            return TokenRequest.Post(this.location, this.realm, this.tokenLifetime, headers);
        }
    }
}
