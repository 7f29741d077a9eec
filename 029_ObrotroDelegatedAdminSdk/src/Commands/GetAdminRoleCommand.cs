using Obrotro.DelegatedAdmin.Sdk.Cmdlets;
using System.Management.Automation;

namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    /// <summary>
    /// <para>
    /// Gets roles.</para>
    /// </summary>
    /// <example>
    /// <para>
    /// An example of filtering by Id.</para>
    /// <code>PS C:\>Get-AdminRole -Id GUID-GUID...</code>
    /// </example>
    /// <example>
    /// <para>
    /// An example of filtering by Name wildcard.</para>
    /// <code>PS C:\>Get-AdminRole Roleus*</code>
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
    [OutputType(typeof(Role))]
    [Cmdlet(VerbsCommon.Get, "AdminRole", DefaultParameterSetName = "Filter")]
    public class GetAdminRoleCommand : PropertyFilteringGetCmdletBase
    {
        #region Public Parameters

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Role.Id to filter for. Use * to select all roles.</para>
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public System.Guid Id { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Role.Name to filter for. Use * to select all roles.</para>
        /// </summary>
        [FilterParameter]
        [Parameter(Mandatory = false, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public string Name { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Role.BuiltIn to filter for. Use * to select all roles.</para>
        /// </summary>
        [FilterParameter]
        [Parameter(Mandatory = false)]
        public bool BuiltIn { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Role.Description to filter for. Use * to select all roles.</para>
        /// </summary>
        [FilterParameter]
        [Parameter(Mandatory = false)]
        public string Description { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Role.MetadataMap to filter for. Use * to select all roles.</para>
        /// </summary>
        [FilterParameter]
        [Parameter(Mandatory = false)]
        public string Metadata { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Role.Permissions to filter for. Use * to select all roles.</para>
        /// </summary>
        [FilterParameter]
        [Parameter(Mandatory = false)]
        public string Permission { get; set; }

        #endregion
    }
}
