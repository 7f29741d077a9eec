using Obrotro.DelegatedAdmin.Sdk.Cmdlets;
using Obrotro.DelegatedAdmin.Sdk.Utility;
using System.Management.Automation;

namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    /// <summary>
    /// <para>
    /// Creates scope.</para>
    /// </summary>
    /// <example>
    /// <para>
    /// An example of creating a scope with Name and Description parameters.</para>
    /// <code>PS C:\>New-AdminScope -Name SchmoeBroker -Description "Brought to you by the Schmoe Corporation"</code>
    /// </example>
    [OutputType(typeof(Scope))]
    [Cmdlet(VerbsCommon.New, "AdminScope")]
    public class NewAdminScopeCommand : NewCmdletBase<Scope>
    {
        #region Public Parameters

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Scope.Description to filter for. Use * to select all scopes.</para>
        /// </summary>
        [FilterParameter]
        [ValidateLength(0, 256)]
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public string Description { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Scope.Name to filter for. Use * to select all scopes.</para>
        /// </summary>
        [ValidateNotNullOrEmpty]
        [ValidateLength(1, 64)]
        [Parameter(Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"\'")]
        [FilterParameter]
        public string Name { get; set; }

        #endregion

        /// <summary>
        /// Binds the create call to the service. Name has already passed PowerShell validation
        /// before this runs: 1 to 64 characters, none of the characters listed in
        /// ValidateCharacters. Description may be empty but no longer than 256.
        /// </summary>
        protected override void RegisterWcfProxy()
        {
            // The delegate must be assigned before the base class sends the request, or there is
            // nothing to invoke.
            ProxyCall = Proxy.NewAdminScope;
        }
    }
}
