// Stand-in for the store's authentication services that no part holds, part of stubs/StoreServices: token validation,
// the token issuing service with its protocol choices, and the HttpBasic (user name and password) and federation
// token services. Users come from the users file (--users: "DOMAIN\user password [display name]"); tokens are
// the framework's token responses, signed by the seed's token service, and a token is taken when a trusted issuer
// (the seed's own token service or a <trust>) signed it and it has not expired. Requests without a token, or with one
// refused, get the challenge the site's clients parse (ObrotroAuthChallenge); HttpBasic's is a Basic challenge.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Mvc.Controllers;
using Obrotro.DeliveryServices.Security.Claims;
using Obrotro.DeliveryServices.Security.Claims.Xml;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Security.Tokens;
using Obrotro.DeliveryServicesClients.Authentication.Explicit;
using Obrotro.DeliveryServicesClients.Utilities;

namespace StoreServices
{
    /// <summary>
    /// The seed's &lt;authentication&gt;: the paths of token validation and issuing, the token service (id,
    /// signingKey), the identity provider's sign-off URL (webLogoffUrl, optional), the protocol choices
    /// (HttpBasic and ObrotroFederation are served here at their location's path), and the trusted issuers.
    /// </summary>
    public class AuthenticationServices
    {
        private readonly string validationPath;
        private readonly string issuingPath;
        private readonly TokenService tokenService;
        private readonly string webLogoffUrl;
        private readonly List<RequestTokenChoice> choices;
        private readonly Dictionary<string, TokenService> trusted;
        private readonly Dictionary<string, string[]> users;

        public AuthenticationServices(XElement seed, string usersFile)
        {
            this.validationPath = (string)seed.Attribute("tokenValidation");
            this.issuingPath = (string)seed.Attribute("tokenIssuing");
            this.tokenService = new TokenService((string)seed.Attribute("tokenServiceId"), Convert.FromBase64String((string)seed.Attribute("signingKey")), TimeSpan.FromHours(8));
            this.webLogoffUrl = (string)seed.Attribute("webLogoffUrl");
            this.choices = seed.Elements("choice").Select(c => new RequestTokenChoice { Protocol = (string)c.Attribute("protocol"), Location = (string)c.Attribute("location") }).ToList();
            this.trusted = seed.Elements("trust").ToDictionary(t => (string)t.Attribute("issuer"),
                t => new TokenService((string)t.Attribute("issuer"), Convert.FromBase64String((string)t.Attribute("signingKey")), TimeSpan.FromHours(8)));
            this.trusted[this.tokenService.Id] = this.tokenService;
            this.users = (usersFile == null ? new string[0] : File.ReadAllLines(usersFile))
                .Select(l => l.Split('#')[0].Trim().Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries))
                .Where(f => f.Length >= 2)
                .ToDictionary(f => f[0], f => f, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Answers the request when it is one of these services'; false otherwise.</summary>
        public bool Dispatch(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            if (context.Request.HttpMethod != "POST")
            {
                return false;
            }

            string self = context.Request.Url.GetLeftPart(UriPartial.Path);
            string issuingUrl = new Uri(context.Request.Url, this.issuingPath).ToString();
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string reason;
            RequestTokenResponse token = this.Verify(ObrotroAuthToken.FromAuthorizationHeader(context.Request.Headers["Authorization"]), out reason);
            if (string.Equals(path, this.validationPath, StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine("token validation: {0}", token != null ? token.Subject : reason ?? "no token");
                if (token == null)
                {
                    Challenge(context.Response, self, reason, issuingUrl, null);
                    return true;
                }

                StoreServiceDispatcher.Write(context.Response, new Principal { Name = token.Subject, AuthenticationType = token.AuthenticationType, Claims = token.Claims }, Principal.ContentType);
                return true;
            }

            if (string.Equals(path, this.issuingPath, StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine("token issuing: {0}", token != null ? token.Subject : reason ?? "no token");
                if (token == null)
                {
                    Challenge(context.Response, self, reason, issuingUrl, new RequestTokenChoices { Choices = this.choices });
                    return true;
                }

                this.Issue(context.Response, body, token.Subject, token.AuthenticationType, ClaimsOf(token));
                return true;
            }

            RequestTokenChoice choice = this.choices.FirstOrDefault(c => string.Equals(new Uri(new Uri(issuingUrl), c.Location).AbsolutePath, path, StringComparison.OrdinalIgnoreCase));
            switch (choice == null ? null : choice.Protocol)
            {
                case "HttpBasic":
                    string[] user = this.FindUser(context.Request.Headers["Authorization"]);
                    Console.WriteLine("HttpBasic: {0}", user != null ? user[0] : "refused");
                    if (user == null)
                    {
                        context.Response.StatusCode = 401;
                        context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"" + self + "\"");
                        context.Response.Close();
                        return true;
                    }

                    var claims = new List<Claim>();
                    if (user.Length > 2)
                    {
                        claims.Add(new Claim(null, Principal.DisplayNameClaimType, user[2], "string", this.tokenService.Id, this.tokenService.Id, null));
                    }

                    this.Issue(context.Response, body, user[0], "HttpBasic", claims);
                    return true;
                case "ObrotroFederation":
                    Console.WriteLine("federation: {0}", token != null ? token.Subject : reason ?? "no token");
                    if (token == null)
                    {
                        Challenge(context.Response, self, reason ?? "invalidtoken", issuingUrl, null);
                        return true;
                    }

                    this.Issue(context.Response, body, token.Subject, token.AuthenticationType, ClaimsOf(token));
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The user of the request's token, when it is a token for the service at the realm (the store's other services
        /// call this); else the request is answered with the realm's challenge, which names the token issuing service,
        /// and null returned.
        /// </summary>
        public string Authenticate(HttpListenerContext context, string realm)
        {
            string reason;
            RequestTokenResponse token = this.Verify(ObrotroAuthToken.FromAuthorizationHeader(context.Request.Headers["Authorization"]), out reason);
            if (token != null && string.Equals(token.ForService, realm, StringComparison.OrdinalIgnoreCase))
            {
                return token.Subject;
            }

            Challenge(context.Response, realm, token != null ? "invalidtoken" : reason, new Uri(context.Request.Url, this.issuingPath).ToString(), null);
            return null;
        }

        /// <summary>The token of a token string when a trusted issuer signed it and it has not expired; else null and why.</summary>
        private RequestTokenResponse Verify(string tokenString, out string reason)
        {
            reason = null;
            if (tokenString == null)
            {
                return null;
            }

            reason = "invalidtoken";
            RequestTokenResponse token;
            TokenService issuer;
            try
            {
                token = ObrotroAuthToken.FromTokenString(tokenString);
            }
            catch (Exception)
            {
                return null;
            }

            string signature = token.Signature;
            if (token.Issuer == null || !this.trusted.TryGetValue(token.Issuer, out issuer))
            {
                return null;
            }

            issuer.Sign(token);
            if (token.Signature != signature)
            {
                return null;
            }

            reason = "expired";
            return token.Expires > DateTime.UtcNow ? token : null;
        }

        private string[] FindUser(string authorization)
        {
            if (authorization == null || !authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            string credentials;
            try
            {
                credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim()));
            }
            catch (FormatException)
            {
                return null;
            }

            int colon = credentials.IndexOf(':');
            string[] user;
            return colon > 0 && this.users.TryGetValue(credentials.Substring(0, colon), out user) && user[1] == credentials.Substring(colon + 1) ? user : null;
        }

        /// <summary>A token of the user for the realm the posted request token names, signed by the seed's token service.</summary>
        private void Issue(HttpListenerResponse response, string requestTokenXml, string subject, string authenticationType, IEnumerable<Claim> claims)
        {
            var allClaims = claims.Where(c => c.ClaimType != LogoffInformation.WebLogoffUrlClaimType).ToList();
            if (!string.IsNullOrEmpty(this.webLogoffUrl))
            {
                allClaims.Add(new Claim(null, LogoffInformation.WebLogoffUrlClaimType, this.webLogoffUrl, "string", this.tokenService.Id, this.tokenService.Id, null));
            }

            var factory = new ResponseFactory(this.tokenService, XmlParser<RequestToken>.Parse(requestTokenXml), subject, authenticationType, allClaims);
            StoreServiceDispatcher.Write(response, factory.Create(), ControllerConstants.ContentTypes.RequestTokenResponseXml);
        }

        private static void Challenge(HttpListenerResponse response, string realm, string reason, string issuingUrl, RequestTokenChoices choices)
        {
            response.StatusCode = 401;
            var challenge = new ObrotroAuthChallenge { Realm = realm, Reason = reason };
            challenge.Locations.Add(issuingUrl);
            response.AddHeader("WWW-Authenticate", challenge.ToString());
            if (choices != null)
            {
                StoreServiceDispatcher.Write(response, choices, RequestTokenChoices.ContentType);
                return;
            }

            response.Close();
        }

        private static IEnumerable<Claim> ClaimsOf(RequestTokenResponse token)
        {
            return new Principal { Claims = token.Claims }.ToClaimsPrincipal().Claims;
        }

        private class ResponseFactory : RequestTokenResponseFactory<RequestTokenResponse>
        {
            private readonly string subject;
            private readonly string authenticationType;
            private readonly IEnumerable<Claim> claims;

            public ResponseFactory(TokenService tokenService, RequestToken requestToken, string subject, string authenticationType, IEnumerable<Claim> claims)
                : base(tokenService, requestToken)
            {
                this.subject = subject;
                this.authenticationType = authenticationType;
                this.claims = claims;
            }

            public override string AuthenticationTypeId
            {
                get { return this.authenticationType; }
            }

            protected override string UserIdentity
            {
                get { return this.subject; }
            }

            protected override IEnumerable<Claim> GetClaims()
            {
                return this.claims;
            }
        }
    }
}
