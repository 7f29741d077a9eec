using Obrotro.DelegatedAdmin.Sdk.Cmdlets;
using System.Management.Automation;
using Obrotro.DelegatedAdmin.Sdk.Utility;

namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    /// <summary>
    /// <para>
    /// Creates role.</para>
    /// </summary>
    /// <example>
    /// <para>
    /// An example of creating a role with Name and Description parameters.</para>
    /// <code>PS C:\>New-AdminRole -Name SchmoeRole -Description "Brought to you by the Schmoe Corporation"</code>
    /// </example>
    [OutputType(typeof(Role))]
    [Cmdlet(VerbsCommon.New, "AdminRole")]
    public class NewAdminRoleCommand : NewCmdletBase<Role>
    {
        #region Public Parameters

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Role.Description to filter for. Use * to select all roles.</para>
        /// </summary>
        [ValidateLength(0, 256)]
        [FilterParameter]
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public string Description { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Role.Name to filter for. Use * to select all roles.</para>
        /// </summary>
        [ValidateNotNullOrEmpty]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"\'")]
        [ValidateLength(1, 64)]
        [Parameter(Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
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
            ProxyCall = Proxy.NewAdminRole;
        }
    }
}
