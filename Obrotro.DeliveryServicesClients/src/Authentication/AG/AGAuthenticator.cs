using System;
using System.Collections.Generic;
using System.Net;
using System.Web;
using System.Web.Mvc;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.DeliveryServicesClients.Authentication.AG
{
    /// <summary>
    /// Signs in a user whom the gateway in front of the site already authenticated (protocol GallaVik): posts a request
    /// token to the protocol's location (the authentication service's AGBasic/Authenticate) with the gateway's
    /// Authorization header and the X-Obrotro-* headers of the browser's request. The service answers with the primary
    /// token, or with its challenge (401, passed back to the gateway as it is), or refuses (403, the reason in
    /// X-Obrotro-SsoFailure), which throws AGAuthenticatorException.
    /// </summary>
    public class AGAuthenticator : ProtocolAuthenticator
    {
        private const string GatewayScheme = "GallaVik";

        public AGAuthenticator(string location, string realm, string appId, TimeSpan tokenLifetime)
            : base(location, realm, tokenLifetime)
        {
        }

        /// <param name="gatewayAuthenticatedUser">Whether the gateway passed the user's password on.</param>
        public AGAuthResult Authenticate(HttpRequestBase request, out bool gatewayAuthenticatedUser)
        {
            string authorization = request.Headers["Authorization"];
            IDictionary<string, string> gatewayParameters = ObrotroAuthToken.ParseParameters(GatewayScheme, authorization);
            string password;
            gatewayAuthenticatedUser = gatewayParameters != null && gatewayParameters.TryGetValue("password", out password) && password.Length > 0;

            var headers = HeadersHelper.GetHeadersToForwardToDS(request);
            if (authorization != null)
            {
                headers["Authorization"] = authorization;
            }

            XmlServiceResponse response = this.Post(headers);
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    return new AGAuthResult { Result = AuthResultState.AuthenticationSuccess, RequestTokenResponse = TokenRequest.ReadResponse(response) };
                case HttpStatusCode.Unauthorized:
                    return new AGAuthResult { Result = AuthResultState.ChallengeReceived, ChallengeActionResult = new ChallengeActionResult(response.Headers["WWW-Authenticate"]) };
                default:
                    throw new AGAuthenticatorException("The gateway sign-in was refused: " + (int)response.StatusCode + " " + response.Headers["X-Obrotro-SsoFailure"]);
            }
        }
    }

    public class AGAuthResult
    {
        public AuthResultState Result { get; set; }

        public RequestTokenResponse RequestTokenResponse { get; set; }

        /// <summary>The service's challenge, passed on to the gateway as it is.</summary>
        public ActionResult ChallengeActionResult { get; set; }
    }

    [Serializable]
    public class AGAuthenticatorException : Exception
    {
        public AGAuthenticatorException(string message) : base(message) { }
    }
}
