using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Obrotro.DeliveryServices.Mvc.Controllers;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServicesClients.Authentication.Explicit;
using Obrotro.DeliveryServicesClients.Authentication.ProtocolEnumerator;
using Obrotro.DeliveryServicesClients.TokenValidation;
using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.Web.AuthenticationManager
{
    /// <summary>
    /// The session's sign-in state: the primary token that a sign-in gave, one token per service (by the realm of the
    /// service's challenge; a token serves every URL under its realm), the challenges received, the user's names, and
    /// what the sign-in told about the user's password and sign-off. A service's challenge is answered by asking the
    /// token issuing service it names for a token for its realm, with the primary token; without a primary token, or
    /// when the issuing service refuses it, the browser is told to sign in (WebReceiverChallenge).
    /// </summary>
    public class AuthManager
    {
        public const string SessionKey = "Obrotro.Web.AuthManager";

        private readonly Dictionary<string, string> serviceTokens = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public AuthManager()
        {
            this.ProtocolEnumerator = new ProtocolEnumerator();
            this.TokenClaimsEnumerator = new TokenClaimsEnumerator();
        }

        public ProtocolEnumerator ProtocolEnumerator { get; private set; }

        public TokenClaimsEnumerator TokenClaimsEnumerator { get; private set; }

        public string TokenIssuingServiceUrl { get; set; }

        /// <summary>The challenge of the service that asked for a token while the session had no (valid) primary token.</summary>
        public ObrotroAuthChallenge BootstrapChallenge { get; private set; }

        public ObrotroAuthChallenge LastChallengeReceived { get; set; }

        public string PrimaryToken { get; private set; }

        /// <summary>A token the client brought in the store's own format (hosted stores), used as it is.</summary>
        public string NativeToken { get; set; }

        public bool IsUsingNativeToken { get; set; }

        public string UserDisplayName { get; set; }

        public string LogonUsername { get; private set; }

        public CredentialUpdateInformation CredentialUpdateInfo { get; private set; }

        public LogoffInformation LogoffInformation { get; private set; }

        /// <summary>The session's auth manager, made on first use.</summary>
        public static AuthManager GetAuthManager(HttpContextBase context)
        {
            HttpSessionStateBase session = context.Session;
            if (session == null)
            {
                throw new InvalidOperationException("The sign-in state needs session state.");
            }

            var manager = session[SessionKey] as AuthManager;
            if (manager == null)
            {
                session[SessionKey] = manager = new AuthManager();
            }

            return manager;
        }

        /// <summary>The token for the service URL (of the longest realm the URL is under), or null when there is none.</summary>
        public string GetTokenString(string url)
        {
            return this.serviceTokens.Where(t => url != null && url.StartsWith(t.Key, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(t => t.Key.Length).Select(t => t.Value).FirstOrDefault();
        }

        /// <summary>
        /// Keeps the primary token of a sign-in, with the user's logon name, the credential update entry and the
        /// identity provider's sign-off URL it carries; the tokens of the previous sign-in are dropped.
        /// </summary>
        public void SetPrimaryToken(RequestTokenResponse response)
        {
            this.FlushServiceTokens();
            this.PrimaryToken = ObrotroAuthToken.ToTokenString(response);
            this.LogonUsername = response.Subject;
            this.UserDisplayName = null;
            var withUpdate = response as RequestTokenResponseWithCredentialUpdate;
            CredentialUpdateInfo update = withUpdate == null || withUpdate.CredentialUpdateList == null ? null : withUpdate.CredentialUpdateList.FirstOrDefault();
            this.CredentialUpdateInfo = update == null ? null : new CredentialUpdateInformation(update);
            TokenClaim logoff = response.Claims.FirstOrDefault(c => c.Type == LogoffInformation.WebLogoffUrlClaimType);
            this.LogoffInformation = logoff == null ? null : new LogoffInformation { WebLogoffUrl = logoff.Value };
        }

        public void FlushServiceTokens()
        {
            this.serviceTokens.Clear();
        }

        /// <summary>
        /// Answers a service's challenge: a new token for the service (token), or the challenge for the browser to
        /// sign in at locationUrl (webReceiverChallenge).
        /// </summary>
        public void ProcessAuthChallenge(HttpContextBase context, ObrotroAuthChallenge challenge, string locationUrl, TimeSpan lifetime, out string token, out WebReceiverChallenge webReceiverChallenge)
        {
            this.LastChallengeReceived = challenge;
            token = null;
            webReceiverChallenge = null;
            ObrotroAuthChallenge refusal = challenge;
            if (this.PrimaryToken != null && challenge.Locations.Count > 0)
            {
                var request = new RequestToken { ForService = challenge.Realm, RequestedLifetime = lifetime };
                string text = XmlServiceRequest.Send("POST", challenge.Locations[0], ControllerConstants.ContentTypes.RequestTokenResponseXml, request,
                    ControllerConstants.ContentTypes.RequestTokenXml, this.PrimaryToken, HeadersHelper.GetHeadersToForwardToDS(context.Request), out refusal);
                if (refusal == null)
                {
                    token = ObrotroAuthToken.ToTokenString(ObrotroAuthToken.ParseResponse(text));
                    this.serviceTokens[challenge.Realm] = token;
                    return;
                }

                this.PrimaryToken = null;
            }

            this.BootstrapChallenge = challenge;
            webReceiverChallenge = new WebReceiverChallenge(refusal.Reason, locationUrl);
        }

        /// <summary>Ends the sign-in and the session.</summary>
        public void TerminateSession(HttpContextBase context)
        {
            this.FlushServiceTokens();
            this.PrimaryToken = null;
            this.NativeToken = null;
            context.Session.Remove(SessionKey);
            context.Session.Abandon();
        }
    }
}
