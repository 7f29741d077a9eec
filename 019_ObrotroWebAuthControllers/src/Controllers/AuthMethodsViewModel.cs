namespace Obrotro.Web.AuthControllers.Controllers
{
    /// <summary>
    /// Models view values for Receiver's authentication rendering.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix")]
    public class AuthMethodsViewModel
    {
        /// <summary>
        /// Method name as the client expects it, from the authentication method enum.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Application-relative URL of the login action for this method.
        /// </summary>
        public string Url { get; set; }
    }
}
