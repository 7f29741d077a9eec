using System.Net;
using System.Web.Mvc;

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Controllers
{
    /// <summary>
    /// The action result used to issue 401 applying the access gateway challenge.
    /// </summary>
    public class IssueChallengeActionResult : ActionResult
    {
        /// <summary>
        /// Yes constant
        /// </summary>
        private const string Yes = "yes";

        /// <summary>
        /// No Constant
        /// </summary>
        private const string No = "no";

        /// <summary>
        /// The "WWW-Authenticate" challenge header name
        /// </summary>
        private const string AuthenticateChallengeHeaderName = "WWW-Authenticate";

        /// <summary>
        /// The format of the WWW-Authenticate header.
        /// Define the auth scheme, then the password required challenge and the logout uri.
        /// </summary>
        private const string HeaderFormat = "{0} password_required=\"{1}\";logout_url=\"{2}\"";

        /// <summary>
        /// The default logout url.
        /// </summary>
        public const string DefaultLogoutUrl = "AGBasic/Logout";

        /// <summary>
        /// Initializes a new instance of the <see cref="IssueChallengeActionResult"/> class.
        /// </summary>
        public IssueChallengeActionResult()
            : this(true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IssueChallengeActionResult"/> class.
        /// </summary>
        /// <param name="passwordRequired">if set to <c>true</c> [password required].</param>
        public IssueChallengeActionResult(bool passwordRequired)
        {
            // The default constructor passes true, so the challenge asks for a password unless
            // told otherwise.
            PasswordRequired = passwordRequired;
        }

        /// <summary>
        /// Gets a value indicating whether [password required].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [password required]; otherwise, <c>false</c>.
        /// </value>
        public bool PasswordRequired { get; private set; }

        /// <summary>
        /// Enables processing of the result of an action method by a custom type that inherits from the <see cref="T:System.Web.Mvc.ActionResult"/> class.
        /// </summary>
        /// <param name="context">The context model.</param>
        public override void ExecuteResult(ControllerContext context)
        {
            // A 401 with this header is the challenge. The header value takes the form: GallaVik
            // password_required="yes";logout_url="AGBasic/Logout".
            context.HttpContext.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
            context.HttpContext.Response.AddHeader(AuthenticateChallengeHeaderName, string.Format(HeaderFormat,
                GallaVikController.AuthenticationProtocolName, PasswordRequired ? Yes : No, DefaultLogoutUrl));
        }
    }
}
