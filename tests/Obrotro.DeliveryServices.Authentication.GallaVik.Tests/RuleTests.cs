/*
 * Exercises the sign-in pieces directly, without HTTP. It covers UserInfo parsing, ExplicitBL
 * rules in front of a fake authenticator, the Authorization header parser, GatewayMapper over
 * settings parsed from XML, the token response factory and its HMAC signature, the password claim
 * stored in a credential wallet, and LogHelper's Win32 error text. The helpers at the end build an
 * ExplicitBL from a settings delegate and fake requests that carry only headers and server
 * variables. The wallet test registers its wallet in the global Windsor locator, so it initializes
 * the locator before registering.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Xml.Linq;
using System.Xml.Serialization;
using Castle.MicroKernel.Registration;
using Obrotro.DeliveryServices.Authentication.Explicit.Core;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Configuration;
using Obrotro.DeliveryServices.Authentication.Explicit.Interfaces;
using Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Abstractions;
using Obrotro.DeliveryServices.Authentication.GallaVik.Controllers.Attributes;
using Obrotro.DeliveryServices.Authentication.GallaVik.Exceptions;
using Obrotro.DeliveryServices.Authentication.GallaVik.ProtocolChoices;
using Obrotro.DeliveryServices.CredentialWallet.ClientProxy;
using Obrotro.DeliveryServices.CredentialWallet.Contract;
using Obrotro.DeliveryServices.Security.Authentication;
using Obrotro.DeliveryServices.Security.Authentication.Configuration;
using Obrotro.DeliveryServices.Security.Authentication.Exceptions;
using Obrotro.DeliveryServices.Security.Claims;
using Obrotro.DeliveryServices.Security.Claims.Specializations;
using Obrotro.DeliveryServices.Security.Claims.Specializations.CredentialWallet;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Security.Tokens;
using Obrotro.DeliveryServices.WindsorServiceLocator;
using Xunit;
using GallaVikResponseFactory = Obrotro.DeliveryServices.Authentication.GallaVik.Controllers.RequestTokenResponseFactory;

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Tests
{
    /// <summary>
    /// The rules the gateway sign-in rests on: user name parsing, domain restriction, password rules, the gateway's
    /// Authorization header, gateway matching, the token response and the password kept in the credential wallet.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void UserNamesParseAsDomainUserOrUserPrincipalName()
        {
            // The arguments are name, domain, default domain, password and a flag. A name already
            // qualified with a domain keeps that domain and ignores the default.
            var domainUser = UserInfo.Parse(@"CORP\alice", null, "OTHER", "pw", false);
            Assert.True(domainUser.IsDomainUserName);
            Assert.Equal(@"CORP\alice", domainUser.UserIdentity);

            // For a principal name, the domain argument is ignored and the suffix after '@'
            // becomes the UPN suffix.
            var upn = UserInfo.Parse("alice@corp.example", "IGNORED", "OTHER", "pw", false);
            Assert.True(upn.IsUserPrincipalName);
            Assert.Equal("corp.example", upn.UpnSuffix);
            Assert.Equal("alice@corp.example", upn.UserIdentity);

            Assert.Equal(@"CORP\alice", UserInfo.Parse("alice", "CORP", "OTHER", "pw", false).UserIdentity);
            // An empty domain argument counts as absent, so the default domain is used.
            Assert.Equal(@"OTHER\alice", UserInfo.Parse("alice", "", "OTHER", "pw", false).UserIdentity);
        }

        [Fact]
        public void UserNamesThatCannotBeParsedThrowTheirException()
        {
            Assert.Throws<BlankUsernameException>(() => UserInfo.Parse("  ", "CORP", null, "pw", false));
            // A bare name with neither a domain nor a default cannot be completed.
            Assert.Throws<MissingDomainException>(() => UserInfo.Parse("alice", null, null, "pw", false));
            // Two backslashes, or an '@' with nothing after it, is a format error.
            Assert.Throws<InvalidCredentialsFormatException>(() => UserInfo.Parse(@"CORP\a\b", null, null, "pw", false));
            Assert.Throws<InvalidCredentialsFormatException>(() => UserInfo.Parse("alice@", null, null, "pw", false));
            // With the final flag true, the domain-qualified form that parsed above is refused as
            // a format error.
            Assert.Throws<InvalidCredentialsFormatException>(() => UserInfo.Parse(@"CORP\alice", null, null, "pw", true));
            // A '*' in the domain makes it an invalid domain rather than a format error.
            Assert.Throws<InvalidDomainException>(() => UserInfo.Parse("alice", "CO*RP", null, "pw", false));
        }

        [Fact]
        public void DomainRestrictionAdmitsOnlyTheListedDomainsAndUpnSuffixes()
        {
            // The list holds both a domain name and a UPN suffix, and each form is checked against
            // it.
            var logic = Logic(s => { s.Domains.Add("CORP"); s.Domains.Add("corp.example"); }, new FakeAuthenticator());

            // Both forms match the list regardless of case.
            logic.PerformDomainRestriction(UserInfo.Parse(@"corp\alice", null, null, null, false));
            logic.PerformDomainRestriction(UserInfo.Parse("alice@CORP.example", null, null, null, false));
            var refused = Assert.Throws<InvalidDomainException>(() => logic.PerformDomainRestriction(UserInfo.Parse(@"OTHER\alice", null, null, null, false)));
            // The refusal message names the rejected domain, not the user.
            Assert.Equal("User 'OTHER' does not have access rights to logon.", refused.Message);
            Assert.Throws<InvalidDomainException>(() => logic.PerformDomainRestriction(UserInfo.Parse("alice@other.example", null, null, null, false)));

            // An empty domain list restricts nothing.
            Logic(s => { }, new FakeAuthenticator()).PerformDomainRestriction(UserInfo.Parse(@"OTHER\alice", null, null, null, false));
        }

        [Fact]
        public void AuthenticationAppliesThePasswordAndDomainRulesBeforeTheAuthenticator()
        {
            var authenticator = new FakeAuthenticator();
            var logic = Logic(s => s.Domains.Add("CORP"), authenticator, hideAccountErrors: false);

            // An allowed domain with an empty password fails complexity. Through a domain not on
            // the list, the same empty password is reported as InvalidDomain, so the domain is
            // checked before the password rule. A missing domain is refused outright.
            Assert.Equal(AuthenticationStatus.PasswordBreachesComplexity, logic.Authenticate("alice", "CORP", "").AuthenticationStatus);
            Assert.Equal(AuthenticationStatus.InvalidDomain, logic.Authenticate("alice", "OTHER", "").AuthenticationStatus);
            Assert.Equal(AuthenticationStatus.MissingDomain, logic.Authenticate("alice", null, "pw").AuthenticationStatus);
            // None of the three refusals above reached the authenticator.
            Assert.Equal(0, authenticator.Calls);

            Assert.Equal(AuthenticationStatus.AuthenticationOk, logic.Authenticate("alice", "CORP", "pw").AuthenticationStatus);
            Assert.Equal(AuthenticationStatus.InvalidCredentials, logic.Authenticate("alice", "CORP", "bad").AuthenticationStatus);
            // Only the two calls that passed the rules reached the authenticator.
            Assert.Equal(2, authenticator.Calls);
            // Success does not depend on the authenticator returning password information.
            authenticator.PasswordInfo = null;
            Assert.Equal(AuthenticationStatus.AuthenticationOk, logic.Authenticate("alice", "CORP", "pw").AuthenticationStatus);
            // Zero-length passwords meet complexity only when AllowZeroLengthPassword is set; the
            // default settings refuse them.
            Assert.True(Logic(s => s.AllowZeroLengthPassword = true, authenticator).PasswordMeetsComplexity(""));
            Assert.False(logic.PasswordMeetsComplexity(""));
        }

        [Fact]
        public void HiddenAccountErrorsReportFailuresAsUnknownAndDropSidsUnlessRequired()
        {
            var logic = Logic(s => { }, new FakeAuthenticator(), hideAccountErrors: true);

            var failed = logic.Authenticate("alice", "CORP", "bad");
            // With account errors hidden, the fake's InvalidCredentials becomes Unknown and its
            // error code 1326 is cleared to 0.
            Assert.Equal(AuthenticationStatus.Unknown, failed.AuthenticationStatus);
            Assert.Equal(0, failed.WindowsErrorCode);
            // The SID the fake assigns is dropped from a successful result under these settings.
            Assert.Null(logic.Authenticate("alice", "CORP", "pw").UserInfo.UserSecurityIdentifier);
            // This instance sets RequireAccountSIDs and leaves account errors visible, and it
            // keeps the fake's SID.
            Assert.Equal("S-1-5-21-1", Logic(s => s.RequireAccountSIDs = true, new FakeAuthenticator()).Authenticate("alice", "CORP", "pw").UserInfo.UserSecurityIdentifier);
        }

        [Fact]
        public void TheGatewayAuthorizationHeaderIsReadOnlyWhenEveryValueIsQuotedBase64()
        {
            // Pairs are split on ';' with optional whitespace, keys are looked up without regard
            // to case, and each quoted value is base64-decoded. An empty quoted value gives an
            // empty string.
            var parameters = GallaVikAuthorizationHeaderAttribute.ParseParameters("sessionid=\"czE=\"; username=\"YWxpY2U=\";domain=\"\"");
            Assert.Equal("s1", parameters["sessionid"]);
            Assert.Equal("alice", parameters["USERNAME"]);
            Assert.Equal("", parameters["domain"]);

            // An unquoted value, a value that is not base64, or a key without a value makes the
            // whole parse return null rather than a partial set.
            Assert.Null(GallaVikAuthorizationHeaderAttribute.ParseParameters("sessionid=czE="));
            Assert.Null(GallaVikAuthorizationHeaderAttribute.ParseParameters("sessionid=\"not base64!\""));
            Assert.Null(GallaVikAuthorizationHeaderAttribute.ParseParameters("sessionid"));
        }

        [Fact]
        public void GatewaysAreMatchedByTheirNameAndAddresses()
        {
            // Two gateways: one restricted to an address and given a callback web service, the
            // other with no address and no callback.
            var settings = GallaVikSettingsConfigurationParser.Create(XElement.Parse(
                "<gallaVik><gateway name='gw.example' cluster='c1'><address value='10.0.0.5' /><webService uri='http://10.0.0.5/cb' /></gateway>" +
                "<gateway name='open.example' cluster='c2' /></gallaVik>"));
            var mapper = new GatewayMapper(settings);

            // A request without a via header yields null instead of an exception.
            Assert.Null(mapper.FindGateway(Request(null, "10.0.0.5", null)));
            // The gateway name matches regardless of case, and the accepted remote address is
            // recorded as evidence.
            var found = mapper.FindGateway(Request("GW.example", "10.0.0.5", null));
            Assert.Equal("c1", found.Cluster);
            Assert.True(found.HasWebServices);
            Assert.Equal("10.0.0.5", found.Evidence.RemoteServer);
            // When the direct address is not listed, X-Forwarded-For is consulted. As these two
            // cases show, the listed address is accepted as the last entry but not as the first.
            Assert.Equal("c1", mapper.FindGateway(Request("gw.example", "192.168.1.1", "172.16.0.9, 10.0.0.5")).Cluster);
            Assert.Throws<GatewayNotTrustedException>(() => mapper.FindGateway(Request("gw.example", "192.168.1.1", "10.0.0.5, 172.16.0.9")));
            // An unknown gateway name throws, unlike a missing header.
            Assert.Throws<GatewayNotTrustedException>(() => mapper.FindGateway(Request("unknown.example", "10.0.0.5", null)));
            // A gateway with no address list is accepted from an address not listed anywhere.
            Assert.False(mapper.FindGateway(Request("open.example", "192.168.1.1", null)).HasWebServices);
        }

        [Fact]
        public void TheTokenResponseIsSignedOverAllItCarriesAndKeepsToTheRequestedLifetime()
        {
            byte[] key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
            // The third argument caps the token lifetime at eight hours, as the capped case at the
            // end shows.
            var service = new TokenService("issuer", key, TimeSpan.FromHours(8));
            var requestToken = new RequestToken { ForService = "store", RequestedLifetime = TimeSpan.FromHours(1) };
            var result = new AuthenticationResult
            {
                AuthenticationStatus = AuthenticationStatus.AuthenticationOk,
                UserInfo = UserInfo.Parse(@"CORP\alice", null, null, null, false)
            };

            var gatewayClaim = Obrotro.DeliveryServices.Security.Claims.Specializations.AccessGateway.GatewayClaim.CreateGatewayClaim(null, "issuer", "issuer", "cluster1", null);
            var response = new GallaVikResponseFactory(service, null, requestToken, result, new[] { gatewayClaim }, new CredentialUpdateInfo(), new ClaimsFactory(TimeSpan.FromHours(1))).Create();

            Assert.Equal(@"CORP\alice", response.Subject);
            Assert.Equal("store", response.ForService);
            // The gateway claim is the only claim, and its value is the cluster name.
            Assert.Equal("cluster1", response.Claims.Single().Value);
            // One hour is requested and one hour is granted, since it is under the eight-hour cap.
            Assert.Equal(TimeSpan.FromHours(1), response.Expires - response.IssueInstant);
            Assert.Equal("Obrotro AG Basic", response.CredentialUpdateList.Single().Id);
            Assert.Equal("CORP", response.CredentialUpdateList.Single().Name);
            // Round-trips the response through XmlSerializer to show that the signed canonical
            // form survives serialization.
            var serializer = new XmlSerializer(typeof(RequestTokenResponseWithCredentialUpdate));
            var sent = new StringWriter();
            serializer.Serialize(sent, response);
            var received = (RequestTokenResponseWithCredentialUpdate)serializer.Deserialize(new StringReader(sent.ToString()));
            using (var hmac = new HMACSHA256(key))
            {
                Assert.Equal(Convert.ToBase64String(hmac.ComputeHash(TokenService.Canonical(received))), response.Signature);
                // The signature is base64 HMAC-SHA256 over the canonical form. Changing the
                // subject changes the digest, so the subject is covered by the signature.
                Assert.Equal(Convert.ToBase64String(hmac.ComputeHash(TokenService.Canonical(response))), response.Signature);
                response.Subject = @"CORP\mallory";
                Assert.NotEqual(Convert.ToBase64String(hmac.ComputeHash(TokenService.Canonical(response))), response.Signature);
            }

            // Two days are requested and cut to the eight-hour cap.
            requestToken.RequestedLifetime = TimeSpan.FromDays(2);
            var capped = new GallaVikResponseFactory(service, null, requestToken, result, null, new CredentialUpdateInfo(), new ClaimsFactory(TimeSpan.FromHours(1))).Create();
            Assert.Equal(TimeSpan.FromHours(8), capped.Expires - capped.IssueInstant);
        }

        [Fact]
        public void APasswordClaimKeepsThePasswordInTheWalletForTheTokensLifetimeUntilItIsDeleted()
        {
            // Registers a wallet adapter under the name defaultCredentialWallet in the global
            // locator before any password claim is created.
            WindsorServiceLocatorInitializer.Initialize();
            WindsorServiceLocatorInitializer.Locator.Container.Register(Component.For<ICredentialWallet>().Named("defaultCredentialWallet")
                .Instance(new CredentialWalletServiceAdapter(null)));

            // Stores the password in the wallet with a five-minute lifetime.
            var claim = HasPasswordClaim.CreateHasPasswordClaim(null, "issuer", "issuer", "Alice-Pass1", TimeSpan.FromMinutes(5));
            Assert.True(claim.HasPassword());
            Assert.Equal("Alice-Pass1", HasPasswordClaim.GetPassword(claim));

            // Copies the claim but gives it a key other than the one the password was stored with.
            var wrongKey = new Claim(null, claim.ClaimType, claim.Value, claim.ValueType, "issuer", "issuer", new Dictionary<string, string>(claim.Properties)
            {
                [HasPasswordClaim.KeyProperty] = Convert.ToBase64String(new byte[64])
            });
            var undeciphered = Assert.Throws<CredentialWalletException>(() => HasPasswordClaim.GetPassword(wrongKey));
            Assert.Equal("The password retrieved from the Credential Wallet could not be deciphered.", undeciphered.Message);

            // Once deleted, the password is gone and lookup throws PasswordNotFoundException
            // rather than returning null.
            HasPasswordClaim.DeletePassword(claim);
            Assert.Throws<PasswordNotFoundException>(() => HasPasswordClaim.GetPassword(claim));

            // The claims factory keeps it as long as the token lives: the lifetime asked for, up to the token service's.
            var signedIn = new AuthenticationResult { UserInfo = UserInfo.Parse(@"CORP\alice", null, null, "Alice-Pass1", false) };
            // Ten hours are requested with an eight-hour cap. The result holds a single claim
            // because the user has a password and no gateway claims are passed.
            var kept = new ClaimsFactory(TimeSpan.FromHours(8)).BuildClaims(null, new RequestToken { RequestedLifetime = TimeSpan.FromHours(10) }, signedIn, "issuer", "issuer", null).Single();
            // The expiry is checked to lie between 7.9 and 8 hours from now, which allows for time
            // spent since the claim was built.
            Assert.InRange(DateTime.Parse(kept.Properties[HasPasswordClaim.ExpiryProperty]).ToUniversalTime() - DateTime.UtcNow, TimeSpan.FromHours(7.9), TimeSpan.FromHours(8));
        }

        [Fact]
        public void Win32ErrorsAreNamedAndFallBackToUnknownTextWithoutTheSystemMessageTable()
        {
            // The format is Error(n) Code(name) Msg(text). Splitting "Error(0) Code(X)
            // Msg(Success)" on both parentheses gives Error, 0, Code, X, Msg, Success and an empty
            // tail, so index 5 is the message.
            Assert.Equal("Success", Obrotro.DeliveryServices.Explicit.Delegated.Server.Diagnostics.LogHelper.GetErrorString(0).Split('(', ')')[5]);
            string logonFailure = Obrotro.DeliveryServices.Explicit.Delegated.Server.Diagnostics.LogHelper.GetErrorString(1326);
            Assert.StartsWith("Error(1326) Code(ERROR_LOGON_FAILURE) Msg(", logonFailure);
            // A code without a known name gets Unknown for both its name and its message.
            Assert.Equal("Error(4242) Code(Unknown) Msg(Unknown)", Obrotro.DeliveryServices.Explicit.Delegated.Server.Diagnostics.LogHelper.GetErrorString(4242));
            Assert.Equal(Obrotro.DeliveryServices.Logging.Common.MessageType.WARNING, Obrotro.DeliveryServices.Explicit.Delegated.Server.Diagnostics.LogHelper.GetLoggingLevel(1326));
        }

        /// <summary>
        /// Starts from no default domain, so MissingDomain can arise, and the delegate edits the
        /// settings before ExplicitBL is built from them.
        /// </summary>
        private static ExplicitBL Logic(Action<ExplicitSettings> configure, IExplicitAuthenticator authenticator, bool hideAccountErrors = false)
        {
            var settings = new ExplicitSettings { AuthenticatorName = "fake", DefaultDomain = null };
            configure(settings);
            return new ExplicitBL(settings, new AuthenticationSettings { HideAccountErrors = hideAccountErrors }, authenticator);
        }

        /// <summary>
        /// Headers are added only when given. REMOTE_ADDR always goes into the server variables,
        /// even when it is null.
        /// </summary>
        private static HttpRequestBase Request(string via, string remoteAddress, string forwardedFor)
        {
            var headers = new NameValueCollection();
            if (via != null) headers["X-Obrotro-Via"] = via;
            if (forwardedFor != null) headers["X-Forwarded-For"] = forwardedFor;
            return new FakeRequest(headers, new NameValueCollection { { "REMOTE_ADDR", remoteAddress } });
        }

        /// <summary>
        /// Overrides only Headers and ServerVariables. Any other HttpRequestBase member the mapper
        /// reads would throw NotImplementedException.
        /// </summary>
        private sealed class FakeRequest : HttpRequestBase
        {
            private readonly NameValueCollection headers;
            private readonly NameValueCollection serverVariables;

            public FakeRequest(NameValueCollection headers, NameValueCollection serverVariables)
            {
                this.headers = headers;
                this.serverVariables = serverVariables;
            }

            public override NameValueCollection Headers { get { return this.headers; } }

            public override NameValueCollection ServerVariables { get { return this.serverVariables; } }
        }

        /// <summary>Knows alice (password "pw", one SID, the given password information) and nobody else.</summary>
        private sealed class FakeAuthenticator : IExplicitAuthenticator
        {
            /// <summary>
            /// Counts every Authenticate call, so tests can tell whether a rule stopped a request
            /// before it reached here.
            /// </summary>
            public int Calls;
            public UserPasswordInfo PasswordInfo = new UserPasswordInfo();

            public bool SupportsAccountManagement { get { return false; } }

            public AuthenticationResult Authenticate(UserInfo userInfo, bool obtainExpiryInformation)
            {
                this.Calls++;
                bool ok = userInfo.Username == "alice" && userInfo.Password == "pw";
                // Sets the SID on the caller's UserInfo on every call, whether or not it succeeds.
                userInfo.UserSecurityIdentifier = "S-1-5-21-1";
                return ok
                    ? new AuthenticationResult { AuthenticationStatus = AuthenticationStatus.AuthenticationOk, UserInfo = userInfo, PasswordInfo = this.PasswordInfo }
                    : new AuthenticationResult { AuthenticationStatus = AuthenticationStatus.InvalidCredentials, UserInfo = userInfo, WindowsErrorCode = 1326 };
            }

            public UnlockAccountResult UnlockAccount(UserInfo userInfo) { throw new NotSupportedException(); }

            public ChangePasswordResult ChangePassword(UserInfo userInfo, string oldPassword, string newPassword) { throw new NotSupportedException(); }

            public ChangePasswordResult ResetPassword(UserInfo userInfo, string newPassword) { throw new NotSupportedException(); }
        }
    }
}
