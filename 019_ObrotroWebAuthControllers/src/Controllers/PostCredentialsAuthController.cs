using Obrotro.Web.Proxy.Utilities;
using Obrotro.Web.Proxy.Filters;
using System;
using System.Diagnostics;
using System.Net;
using System.Web.Mvc;

using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Diagnostics;        
using Obrotro.DeliveryServicesClients.Authentication;
using Obrotro.DeliveryServicesClients.Authentication.Exceptions;

using Obrotro.DeliveryServicesClients.Authentication.ProtocolEnumerator;

using Obrotro.Web.DeliveryServicesProxy.Config.Server;

using HttpBasicAPI = Obrotro.DeliveryServicesClients.Authentication.HttpBasic;                

using System.Collections.Generic;         

namespace Obrotro.Web.AuthControllers.Controllers
{            
    /// <summary>
    /// Signs in with a posted user name and password through the HttpBasic protocol of the token
    /// issuing service.
    /// </summary>
    public class PostCredentialsAuthController : AuthBaseController
    {
        [AcceptVerbs(HttpVerbs.Post)]
        [DiscoveryCompleteAttribute]
        [ValidateInput(false)]
        public ActionResult Login(string username, string password)
        {
            try
            {
                // An empty password is allowed; only a null password is rejected.
                if (string.IsNullOrEmpty(username) || (password == null))
                {
                    return new HttpStatusActionResult(HttpStatusCode.BadRequest);
                }

                AuthTraceSource.TraceEvent(TraceEventType.Verbose, 0, SessionId + " Login: PostCredentials login attempt started.");

                // Before we can even get started, we need to know which protocols are supported by the TIS
                //  Try to fetch protocol choices.

                ProtocolEnumerator protocolEnumerator = AuthManager.ProtocolEnumerator;
                // Choices can be absent if enumeration failed or was never run, so it is retried
                // once below.
                RequestTokenChoices choices = protocolEnumerator.ProtocolChoices;

                // Try again to get protocol choices - note that this call can blowup if there's a problem
                // instantiating protocols.
                if ((choices == null) || (choices.Choices == null) || (choices.Choices.Count == 0))
                {
                    EnumerateProtocolChoices(null);
                }

                // The lookup uses the enumerator captured above, so it sees choices filled by the
                // retry.
                RequestTokenChoice httpBasicChallenge = protocolEnumerator.FindProtocol("HttpBasic");
                if (httpBasicChallenge == null)
                {
                    throw new ProtocolNotAvailableException("HttpBasic");
                }

                TimeSpan primaryTokenAbsoluteLifetime =
                    ServerSettings.Authentication.TokenLifeTime;
                                                                             
                HttpBasicAPI.HttpBasicAuthenticator authenticator =
                    new HttpBasicAPI.HttpBasicAuthenticator(
                        location: httpBasicChallenge.Location,
                        realm: AuthManager.ProtocolEnumerator.TokenIssuingServiceChallenge.Realm,
                        appId: AuthManager.TokenIssuingServiceUrl,
                        tokenLifetime: primaryTokenAbsoluteLifetime);
                                                 
                // This first attempt at authentication is to challenge for credentials
                var httpBasicResult = authenticator.Authenticate(null);

                // The first call, made without credentials, must return a challenge before the
                // credentials are sent.
                if (httpBasicResult.State != AuthResultState.ChallengeReceived)
                {
                    return SetupAuthFailureView();
                }

                // The credentials are sent in a Basic Authorization header; the TIS authenticates them.
                var headers = new Dictionary<String, String>();
                // Example: "ann" and "pw" become "ann:pw", then UTF-8 bytes, then base64
                // "YW5uOnB3".
                String areatoAuthenticate = username + ":" + password;
                String credentials        =  System.Convert.ToBase64String(Encoding.GetBytes(areatoAuthenticate));
                headers["Authorization"] = "Basic " + credentials;

                // Anything other than success means the credentials were not accepted.
                httpBasicResult = authenticator.Authenticate(headers);
                if (httpBasicResult.State != AuthResultState.AuthenticationSuccess)
                {
                    return SetupAuthFailureView("loginfailed");
                }
                // At this point, we're clear that we've been able to authenticate the user -
                // next we need to associate their primary token with the session

                AuthCookie.Set(HttpContext);
                // The cookie is set before the primary token is stored for this session.
                AuthManager.SetPrimaryToken(httpBasicResult.RequestTokenResponse);

                return SetupAuthSuccessView(AuthenticationMethod.SubsequentCredsUpdateAccess, AuthManager.CredentialUpdateInfo);
            }
            catch (ProtocolNotAvailableException ex)
            {
                Logger.LogHttpBasicProtocolNotAvailable(ex);
            }
            catch (Exception ex)
            {
                Logger.LogGeneralFailureDuringAuthentication(ex);
            }
            return SetupAuthFailureView();
        }

        /// <summary>
        /// UTF-8 without a byte-order mark, so no BOM bytes are placed ahead of the encoded
        /// credentials.
        /// </summary>
        static readonly System.Text.Encoding Encoding = new System.Text.UTF8Encoding(false);
    }
}
