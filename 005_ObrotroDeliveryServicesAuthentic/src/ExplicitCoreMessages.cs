using Obrotro.DeliveryServices.Diagnostics;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core
{
    /// <summary>
    /// This class encapsulates the bundle names used to expose
    /// strings used by this assembly.
    /// </summary>
    public class ExplicitCoreMessages
    {
        /// <summary>
        /// The base name for this message bundle.
        /// </summary>
        public static readonly string BaseName = @"ExplicitCore";

        /// <summary>
        /// The base name for this bundle.
        /// </summary>
        public static readonly string ResourceBundle = BaseName + ":";

        /// <summary>
        /// Key for the "No farms responded to my request" error
        /// </summary>
        public static readonly string NoFarmsResponded = ResourceBundle + @"NoFarmsResponded";

        /// <summary> 
        /// Key for the "Authentication failure" error 
        /// </summary>
        public static readonly string AuthenticationFailure = ResourceBundle + @"AuthenticationFailure";

        /// <summary>
        /// Key for the "Invalid authentication state message
        /// </summary>
        public static readonly string InvalidAuthenticationState = ResourceBundle + @"InvalidAuthenticationState";


        /// <summary>
        /// Key for the "Failed to change password" error.
        /// </summary>
        public static readonly string ChangePasswordFailed = ResourceBundle + @"ChangePasswordFailed";

        /// <summary>
        /// Key for the "Generic failure" error.
        /// </summary>
        public static readonly string Failed = ResourceBundle + @"Failed";

        /// <summary>
        /// Key for "The username provided can't be empty" error.
        /// </summary>
        public static readonly string BlankUserName = ResourceBundle + @"FailedBlankUsername";

        /// <summary>
        /// Key for the "The domain given does not exist" error.
        /// </summary>
        public static readonly string InvalidDomain = ResourceBundle + @"FailedInvalidDomain";

        /// <summary>
        /// Key for the "No domain was specified" error.
        /// </summary>
        public static readonly string MissingDomain = ResourceBundle + @"FailedMissingDomain";

        /// <summary>
        /// Key for the "invalid username format" error.
        /// </summary>
        public static readonly string InvalidCredentialFormat = ResourceBundle + @"FailedInvalidCredentialFormat";

        /// <summary>
        /// Key for the "passwword complexity failure" for the old password error.
        /// </summary>
        public static readonly string OldNotMeetComplexity = ResourceBundle + @"FailedPasswordComplexity";

        /// <summary>
        /// Key for the "passwword complexity failure" for the new password error.
        /// </summary>
        public static readonly string NewNotMeetComplexity = ResourceBundle + @"FailedNewPasswordComplexity";
    }
}
