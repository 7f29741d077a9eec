using Obrotro.DelegatedAdmin.Sdk.Cmdlets;
using System.Management.Automation;

namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    /// <summary>
    /// <para>
    /// Gets permissions.</para>
    /// </summary>
    /// <example>
    /// <para>
    /// An example of filtering by Id.</para>
    /// <code>PS C:\>Get-AdminPermission -Id Metadata.Provide.View_GUID</code>
    /// </example>
    /// <example>
    /// <para>
    /// An example of filtering by Name wildcard.</para>
    /// <code>PS C:\>Get-AdminPermission -Name Broker.*.View</code>
    /// </example>
    /// <example>
    /// <para>
    /// An example of filtering by GroupId.</para>
    /// <code>PS C:\>Get-AdminPermission -GroupId Metadata_GUID</code>
    /// </example>
    /// <example>
    /// <para>
    /// An example of filtering by GroupName wildcard.</para>
    /// <code>PS C:\>Get-AdminPermission -GroupName "Obrotro StoreFront Service"</code>
    /// </example>
    /// <example>
    /// <para>
    /// An example of filtering by Operation wildcard.</para>
    /// <code>PS C:\>Get-AdminPermission -Operation Prov*</code>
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
    [OutputType(typeof(Permission))]
    [Cmdlet(VerbsCommon.Get, "AdminPermission", DefaultParameterSetName = "Filter")]
    public class GetAdminPermissionCommand : PropertyFilteringGetCmdletBase
    {
        #region Public Parameters

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Permission.Id to filter for. Use * to select all permissions.</para>
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public string Id { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Permission.Name to filter for. Use * to select all permissions.</para>
        /// </summary>
        [Parameter(Mandatory = false, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public string Name { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Permission.Description to filter for. Use * to select all objects.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public string Description { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Permission.GroupId to filter for. Use * to select all permissions.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public string GroupId { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Permission.GroupName to filter for. Use * to select all permissions.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public string GroupName { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Permission.MetadataMap to filter for. Use * to select all permissions.</para>
        /// </summary>
        [FilterParameter]
        [Parameter(Mandatory = false)]
        public string Metadata { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Permission.Operations to filter for. Use * to select all permissions.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public string Operation { get; set; }

        /// <summary>
        /// <para type="description">
        /// The Value of a Broker.Permission.ReadOnly to filter for. Use * to select all permissions.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public bool ReadOnly { get; set; }

        #endregion
    }
}
