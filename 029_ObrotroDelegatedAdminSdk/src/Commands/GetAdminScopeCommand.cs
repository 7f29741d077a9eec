using Obrotro.DelegatedAdmin.Sdk.Cmdlets;
using System.Management.Automation;

namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    /// <summary>
    /// <para>
    /// Gets scopes.</para>
    /// </summary>
    /// <example>
    /// <para>
    /// An example of filtering by Id.</para>
    /// <code>PS C:\>Get-AdminScope -Id GUID-GUID...</code>
    /// </example>
    /// <example>
    /// <para>
    /// An example of filtering by Name wildcard.</para>
    /// <code>PS C:\>Get-AdminScope Scopeus*</code>
    /// </example>
    /// <example>
    /// <para>Small wildcard filtering is supported on all parameters of this cmdlet.</para>
    /// </example>
    /// <example>
    /// <para>Comparison filtering is supported on all parameters of this cmdlet. Operators supported
    /// are '{'eq', 'le', 'lt', 'ne', 'gt', 'ge'}'. A comparison using '{'le', 'lt', 'gt', 'ge'}' will be
    /// performed first by case sensitive invariant comparison, and then by case insensitive invariant
    /// comparison.</para>
    /// </example>
    [OutputType(typeof(Scope))]
    [Cmdlet(VerbsCommon.Get, "AdminScope", DefaultParameterSetName = "Filter")]
    public class GetAdminScopeCommand : PropertyFilteringGetCmdletBase
    {
        #region Public Parameters

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Scope.Id to filter for. Use * to select all scopes.</para>
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public System.Guid Id { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Scope.Name to filter for. Use * to select all scopes.</para>
        /// </summary>
        [Parameter(Mandatory = false, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public string Name { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Scope.BuiltIn to filter for. Use * to select all scopes.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public bool BuiltIn { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Scope.Description to filter for. Use * to select all scopes.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public string Description { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Scope.MetadataMap to filter for. Use * to select all scopes.</para>
        /// </summary>
        [FilterParameter]
        [Parameter(Mandatory = false)]
        public string Metadata { get; set; }

        #endregion
    }
}
