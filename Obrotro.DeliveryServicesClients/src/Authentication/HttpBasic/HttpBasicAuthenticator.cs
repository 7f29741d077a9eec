using System;
using System.Collections.Generic;
using System.Net;

namespace Obrotro.DeliveryServicesClients.Authentication.HttpBasic
{
    /// <summary>
    /// Signs in with a user name and password through the HttpBasic protocol: a request token posted to the
    /// protocol's location without credentials is challenged (401 WWW-Authenticate: Basic), one posted with an
    /// Authorization: Basic header that the service accepts is answered with the primary token.
    /// </summary>
    public class HttpBasicAuthenticator : ProtocolAuthenticator
    {
        public HttpBasicAuthenticator(string location, string realm, string appId, TimeSpan tokenLifetime)
            : base(location, realm, tokenLifetime)
        {
        }

        public AuthResult Authenticate(IDictionary<string, string> headers)
        {
            var response = this.Post(headers);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return new AuthResult { State = AuthResultState.AuthenticationSuccess, RequestTokenResponse = TokenRequest.ReadResponse(response) };
            }

            string challenge = response.Headers["WWW-Authenticate"];
            bool basicChallenge = response.StatusCode == HttpStatusCode.Unauthorized && challenge != null && challenge.StartsWith("Basic", StringComparison.OrdinalIgnoreCase);
            return new AuthResult { State = basicChallenge ? AuthResultState.ChallengeReceived : AuthResultState.FAIL };
        }
    }
}
