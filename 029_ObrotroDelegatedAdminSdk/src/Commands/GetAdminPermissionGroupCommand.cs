using Obrotro.DelegatedAdmin.Sdk.Cmdlets;
using System.Management.Automation;

namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    /// <summary>
    /// <para>
    /// Gets permission groups.</para>
    /// </summary>
    /// <example>
    /// <para>
    /// An example of filtering by Id.</para>
    /// <code>PS C:\>Get-AdminPermissionGroup -Id Obrotro_DesktopStudio</code>
    /// </example>
    /// <example>
    /// <para>
    /// An example of filtering by Name wildcard.</para>
    /// <code>PS C:\>Get-AdminPermissionGroup -Name Obrotro*</code>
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
    [OutputType(typeof(PermissionGroup))]
    [Cmdlet(VerbsCommon.Get, "AdminPermissionGroup", DefaultParameterSetName = "Filter")]
    public class GetAdminPermissionGroupCommand : PropertyFilteringGetCmdletBase
    {
        #region Public Parameters

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.PermissionGroup.Id to filter for. Use * to select all permission groups.</para>
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public string Id { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.PermissionGroup.Name to filter for. Use * to select all permission groups.</para>
        /// </summary>
        [Parameter(Mandatory = false, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public string Name { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.PermissionGroup.MetadataMap to filter for. Use * to select all permission groups.</para>
        /// </summary>
        [FilterParameter]
        [Parameter(Mandatory = false)]
        public string Metadata { get; set; }

        #endregion
    }
}
