using System;
using System.Collections.Generic;
using System.Net;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.DeliveryServicesClients.Authentication.ObrotroFederation
{
    /// <summary>
    /// Signs in a user whom the site itself vouches for (protocol ObrotroFederation): posts a request token to the
    /// protocol's location with the token the site's token producer made (Authorization: ObrotroAuth token="…"). The
    /// service answers with the primary token (SUCCESS), or refuses the site's token with its challenge (FAIL).
    /// </summary>
    public class ObrotroFederationAuthenticator : ProtocolAuthenticator
    {
        public ObrotroFederationAuthenticator(string location, string realm, string tokenConsumer, TimeSpan tokenLifetime)
            : base(location, realm, tokenLifetime)
        {
        }

        public AuthResult Authenticate(RequestTokenResponse federatedToken, IDictionary<string, string> headers)
        {
            var allHeaders = new Dictionary<string, string>(headers);
            allHeaders["Authorization"] = ObrotroAuthToken.ToAuthorizationHeader(ObrotroAuthToken.ToTokenString(federatedToken));
            XmlServiceResponse response = this.Post(allHeaders);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return new AuthResult { State = AuthResultState.SUCCESS, RequestTokenResponse = TokenRequest.ReadResponse(response) };
            }

            ObrotroAuthChallenge challenge = ObrotroAuthChallenge.Parse(response.Headers["WWW-Authenticate"]);
            if (response.StatusCode == HttpStatusCode.Unauthorized && challenge != null)
            {
                return new AuthResult { State = AuthResultState.FAIL, Challenge = challenge };
            }

            throw new WebException(this.Location + " answered " + (int)response.StatusCode + " " + response.StatusCode, WebExceptionStatus.ProtocolError);
        }
    }
}
