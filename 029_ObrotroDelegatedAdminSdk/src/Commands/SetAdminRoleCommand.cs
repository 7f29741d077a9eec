using Obrotro.DelegatedAdmin.Sdk.Cmdlets;
using System;
using System.Management.Automation;

namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    /// <summary>
    /// <para>
    /// Modifies properties of all provided Roles.</para>
    /// </summary>
    /// <example>
    /// <para>
    /// An example of scripting pipeline of filter and modify Sets object by UID.</para>
    /// <code>PS C:\>Set-AdminRole -Id GUID-GUID..</code>
    /// </example>
    /// <example>
    /// <para>
    /// An example of scripting pipeline of filter and modify Sets object by Name.</para>
    /// <code>PS C:\>Set-AdminRole -Name a sample name  -Description abcde</code>
    /// </example>
    [Cmdlet(VerbsCommon.Set, "AdminRole", DefaultParameterSetName = "ByInputObject")]
    [OutputType(typeof(Role))]
    public class SetAdminRoleCommand : SetCmdletBase<Role>
    {
        #region Public Parameters

        /// <summary>
        /// <para type="description">
        /// Role objects to modify.</para>
        /// </summary>
        [Parameter(ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true, Mandatory = true)]
        public Role[] InputObject { get; set; }

        /// <summary>
        /// <para type="description">
        /// Ids of the roles to modify.</para>
        /// </summary>
        [Parameter(ParameterSetName = "ById", Position = 1, ValueFromPipelineByPropertyName = true, Mandatory = true)]
        public Guid[] Id
        {
            // ById is mandatory, so this is null only when another parameter set is in use.
            get;
            set;
        }

        /// <summary>
        /// Exposes the Ids to the base class, which only reads them when the ById set was chosen.
        /// </summary>
        protected override Array IdPropertyInternal
        {
            get { return Id; } 
        }

        /// <summary>
        /// <para type="description">
        /// Names of the roles to modify.</para>
        /// </summary>
        [Parameter(ParameterSetName = "ByName", Position = 1, ValueFromPipelineByPropertyName = true, Mandatory = true)]
        public string[] Name { get; set; }

        /// <summary>
        /// Exposes the Names to the base class. The value is null outside the ByName set.
        /// </summary>
        protected override string[] NamePropertyInternal
        {
            get { return Name; }
        }

        /// <summary>
        /// <para type="description">
        /// Description parameter (optional). The Description property is intended to be a friendly description of the Object. It is why you created this object. It must not be more than 256 characters long.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        [ValidateLength(0, 256)]
        [FilterParameter]
        public string Description { get; set; }

        #endregion

        /// <summary>
        /// The same SetAdminRole call serves Rename-AdminRole as well. Description is the only
        /// value this cmdlet offers to change, limited to 0 to 256 characters.
        /// </summary>
        protected override void RegisterWcfProxy()
        {
            // The delegate must be assigned before the base class sends the request.
            ProxyCall = Proxy.SetAdminRole;
        }
    }
}
