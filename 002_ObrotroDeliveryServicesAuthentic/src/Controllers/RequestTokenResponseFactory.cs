using System;
using System.Collections.Generic;
using System.Web;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Security;
using Obrotro.DeliveryServices.Security.Authentication;
using Obrotro.DeliveryServices.Security.Claims;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Security.Messages.Extensions;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Controllers
{
    /// <summary>
    /// This class extends the standard <see cref="Security.Messages.RequestTokenResponseFactory"/> for creating
    /// request token responses.  It adds Obrotro AG details to the security token created and 
    /// returned back to the middle tier responsible for brokering this conversation to the
    /// Security Token Service.
    /// </summary>
    public class RequestTokenResponseFactory : RequestTokenResponseFactory<RequestTokenResponseWithCredentialUpdate>
    {
        private readonly HttpContextBase HttpContext;
        /// <summary>
        /// The authentication result created by the KerberosAuthenticator.
        /// This identifies the user.
        /// </summary>
        private readonly AuthenticationResult AuthenticationResult;

        /// <summary>
        /// The additional claims for ObrotroAG, Device Info and FAS.
        /// </summary>
        private readonly IEnumerable<Claim> AdditionalClaims;

        /// <summary>
        /// The credential update information
        /// </summary>
        private readonly CredentialUpdateInfo CredentialUpdateInfo;

        /// <summary>
        /// The claims factory.
        /// </summary>
        private readonly IClaimsFactory ClaimsFactory;

        /// <summary>
        /// The GallaVik authentication type identifier.
        /// </summary>
        public const string AuthenticationMethodName = "Obrotro AG Basic";

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestTokenResponseFactory"/> class.
        /// </summary>
        /// <param name="tokenService">The token issuing service.</param>
        /// <param name="httpContext">The HTTP context.</param>
        /// <param name="requestToken">The token from the Security Token Service.</param>
        /// <param name="result">The authentication result created by the KerberosAuthenticator.</param>
        /// <param name="additionalClaims">The additional claims for ObrotroAG, Device Info and FAS.</param>
        /// <param name="updateInfo">The credentials update info.</param>
        /// <param name="claimsFactory">The claims factory.</param>
        /// <exception cref="System.ArgumentNullException">
        /// UpdateInfo cannot be null
        /// or
        /// AuthenticationResult cannot be null
        /// or
        /// ClaimsFactory cannot be null
        /// </exception>
        public RequestTokenResponseFactory(ITokenService tokenService, HttpContextBase httpContext, RequestToken requestToken, AuthenticationResult result,
            IEnumerable<Claim> additionalClaims, CredentialUpdateInfo updateInfo, IClaimsFactory claimsFactory)
            : base(tokenService, requestToken)
        {
            // The additional claims and the HTTP context are not checked for null and are stored
            // as given.
            if (null == updateInfo) throw new ArgumentNullException("updateInfo");
            if (null == result) throw new ArgumentNullException("result");
            if (null == claimsFactory) throw new ArgumentNullException("claimsFactory");
            AuthenticationResult = result;
            AdditionalClaims = additionalClaims;
            CredentialUpdateInfo = updateInfo;
            ClaimsFactory = claimsFactory;
            HttpContext = httpContext;
        }

        /// <summary>
        /// Gets the authentication type identifier.
        /// </summary>
        /// <value>
        /// The authentication type identifier.
        /// </value>
        public override string AuthenticationTypeId
        {
            get { return AuthenticationMethodName; }
        }

        /// <summary>
        /// Gets the user identity.
        /// </summary>
        /// <value>
        /// The user identity.
        /// </value>
        protected override string UserIdentity
        {
            get
            {
                return AuthenticationResult.UserInfo.UserIdentity;
            }
        }

        /// <summary>
        /// Gets the claims
        /// </summary>
        /// <returns>The list of claims.</returns>
        protected override IEnumerable<Claim> GetClaims()
        {
            // The token service id is passed as both issuer and original issuer, and null claims
            // from the factory are dropped.
            return ClaimsFactory.BuildClaims(HttpContext, RequestToken, AuthenticationResult, TokenService.Id, TokenService.Id, AdditionalClaims).WhereNotNull();
        }

        /// <summary>
        /// When overriden in a derived class, adds extensions to the token response prior to the
        /// request token being signed.
        /// </summary>
        /// <param name="tokenResponse">The token response object.</param>
        protected override void AddExtensions(RequestTokenResponseWithCredentialUpdate tokenResponse)
        {
            var updateList = new List<CredentialUpdateInfo>();

            CredentialUpdateInfo.Name = AuthenticationResult.UserInfo.IsDomainUserName ? AuthenticationResult.UserInfo.Domain :
                                        AuthenticationResult.UserInfo.IsUserPrincipalName ? AuthenticationResult.UserInfo.UpnSuffix : String.Empty;

            // Id is read for its Length without a null check, so it must already be non-null and
            // is defaulted to "Obrotro AG Basic" only when empty.
            if (CredentialUpdateInfo.Id.Length == 0)
            {
                CredentialUpdateInfo.Id = AuthenticationTypeId;
            }

            updateList.Add(CredentialUpdateInfo);

            tokenResponse.CredentialUpdateList = updateList;
        }
    }
}
