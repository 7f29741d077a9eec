using Obrotro.DelegatedAdmin.Sdk.Cmdlets;
using System.Management.Automation;

namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    /// <summary>
    /// <para>
    /// Gets role configuration.</para>
    /// </summary>
    /// <example>
    /// <para>
    /// An example of filtering by Id.</para>
    /// <code>PS C:\>Get-AdminRoleConfiguration -Id GUID-GUID...</code>
    /// </example>
    /// <example>
    /// <para>
    /// An example of filtering by Name wildcard.</para>
    /// <code>PS C:\>Get-AdminRoleConfiguration Role:originating:displayname*</code>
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
    [OutputType(typeof(RoleConfiguration))]
    [Cmdlet(VerbsCommon.Get, "AdminRoleConfiguration", DefaultParameterSetName = "Filter")]
    public class GetAdminRoleConfigurationCommand : PropertyFilteringGetCmdletBase
    {
        #region Public Parameters

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.RoleConfiguration.Id to filter for. Use * to select RoleConfigurations.</para>
        /// </summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public System.Guid Id { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.RoleConfiguration.Name to filter for. Use * to select RoleConfigurations.</para>
        /// </summary>
        [Parameter(Mandatory = false, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public string Name { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.RoleConfiguration.Locale to filter for. Use * to select RoleConfigurations.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public string Locale { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.RoleConfiguration.Priority to filter for. Use * to select RoleConfigurations.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public int Priority { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.RoleConfiguration.Version to filter for. Use * to select RoleConfigurations.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public string Version { get; set; }

        #endregion
    }
}
