using Obrotro.DelegatedAdmin.Sdk.Cmdlets;
using Obrotro.DelegatedAdmin.Sdk.Utility;
using System;
using System.Management.Automation;

namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    /// <summary>
    /// <para>
    /// Renames scope.</para>
    /// </summary>
    /// <example>
    /// <para>
    /// An example of renaming a scope with Name and NewName parameters.</para>
    /// <code>PS C:\>Rename-AdminScope -Name MyScope -NewName SchmoeScope</code>
    /// </example>
    [Cmdlet(VerbsCommon.Rename, "AdminScope", DefaultParameterSetName = "ByInputObject")]
    [OutputType(typeof(Scope))]
    public class RenameAdminScopeCommand : RenameCmdletBase<Scope>
    {
        #region Public Parameters

        /// <summary>
        /// <para type="description">
        /// Scope objects to rename.</para>
        /// </summary>
        [Parameter(ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true, Mandatory = true)]
        public Scope InputObject { get; set; }

        /// <summary>
        /// <para type="description">
        /// Uid of the scope to rename.</para>
        /// </summary>
        [Parameter(ParameterSetName = "ById", Position = 1, ValueFromPipelineByPropertyName = true, Mandatory = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// <para type="description">
        /// Name of the scope to rename.</para>
        /// </summary>
        [Parameter(ParameterSetName = "ByName", Position = 1, ValueFromPipelineByPropertyName = true, Mandatory = true)]
        public string Name { get; set; }

        /// <summary>
        /// <para type="description">
        /// The new name to set on the scope.</para>
        /// </summary>
        [Parameter(ParameterSetName = "ByInputObject", Position = 2, Mandatory = true)]
        [Parameter(ParameterSetName = "ById", Position = 2, Mandatory = true)]
        [Parameter(ParameterSetName = "ByName", Position = 2, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"\'")]
        [ValidateLength(1, 64)]
        public string NewName { get; set; }

        #endregion

        /// <summary>
        /// Renaming has no service call of its own. It reuses SetAdminScope with a one-entry value
        /// map keyed by the name of the ByName position-1 property, so that property must stay
        /// named to match Scope.Name. NewName must sit at position 2 in ByName, because the base
        /// class finds it by that position.
        /// </summary>
        protected override void RegisterWcfProxy()
        {
            // The delegate must be assigned before Process runs, or there is nothing to invoke.
            ProxyCall = Proxy.SetAdminScope;
        }
    }
}
