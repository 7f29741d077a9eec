using Obrotro.DelegatedAdmin.Sdk.Cmdlets;
using System;
using System.Management.Automation;

namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    /// <summary>
    /// <para>
    /// Removes all provided roles.</para>
    /// </summary>
    /// <example>
    /// <para>Removes a collection of roles from the database server.</para>
    /// <code>PS C:\>Get-AdminRole MyRole | Remove-AdminRole</code>
    /// </example>
    /// <example>
    /// <para>
    /// An example of removing a role by UUID.</para>
    /// <code>PS C:\>Remove-AdminRole -Id GUID-GUID...</code>
    /// </example>
    /// <example>
    /// <para>
    /// An example of removing a role by Name.</para>
    /// <code>PS C:\>Remove-AdminRole "MyRole1","MyRole2"</code>
    /// </example>
    [Cmdlet(VerbsCommon.Remove, "AdminRole", DefaultParameterSetName = "ByInputObject")]
    public class RemoveAdminRoleCommand : RemoveCmdletBase
    {
        #region Public Parameters
        /// <summary>
        /// <para type="description">
        /// Role(s) to remove.</para>
        /// </summary>
        [Parameter(ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true, Mandatory = true)]
        public Role[] InputObject { get; set; }

        /// <summary>
        /// <para type="description">
        /// Id(s) of role(s) to remove.</para>
        /// </summary>
        [Parameter(ParameterSetName = "ById", Position = 1, ValueFromPipelineByPropertyName = true, Mandatory = true)]
        public Guid[] Id { get; set; }

        /// <summary>
        /// Exposes the ById parameter to the base class as an untyped Array. It is null unless the
        /// ById set was chosen.
        /// </summary>
        protected override Array IdPropertyInternal
        {
            // Returns the caller's array as is, so an Id given twice is passed on twice.
            get { return Id; }
        }

        /// <summary>
        /// <para type="description">
        /// Name(s) of role(s) to remove.</para>
        /// </summary>
        [Parameter(ParameterSetName = "ByName", Position = 1, ValueFromPipelineByPropertyName = true, Mandatory = true)]
        public string[] Name { get; set; }

        /// <summary>
        /// Exposes the ByName parameter to the base class. It is null unless the ByName set was
        /// chosen, since each parameter belongs to a single set.
        /// </summary>
        protected override string[] NamePropertyInternal
        {
            get { return Name; }
        }

        #endregion

        /// <summary>
        /// Removal goes through RemoveAdminRole whichever of the three parameter sets identified
        /// the roles.
        /// </summary>
        protected override void RegisterWcfProxy()
        {
            ProxyCall = Proxy.RemoveAdminRole;
        }
    }
}
