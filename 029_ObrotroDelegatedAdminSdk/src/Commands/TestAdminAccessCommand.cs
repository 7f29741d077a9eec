namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Cmdlets;

    /// <summary>
    /// Class to implement the Test-AdminAccess command
    /// </summary>
    [Cmdlet(VerbsDiagnostic.Test, "AdminAccess")]
    [OutputType(typeof(ScopeReference))]
    public class TestAdminAccessCommand : WcfCmdletBase
    {
        /// <summary>
        /// Each piped operation is checked separately, and its scopes are written only when the
        /// check succeeds.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, Position = 1)]
        public string Operation { get; set; }

        /// <summary>
        /// Executes the Test-AdminAccess command.
        /// </summary>
        /// <returns><see cref="Obrotro.DelegatedAdmin.Sdk.ReturnRecord"/> for the operation</returns>
        protected override ReturnRecord Process()
        {
            ScopeReference[] scopes;
            var ret = this.Proxy.TestAdminAccess(out scopes, this.Operation);

            if (ret.IsSuccess)
            {
                // Enumerating emits each scope on its own; an empty array emits nothing.
                this.WriteObject(scopes, true);
            }

            return ret;
        }
    }
}
