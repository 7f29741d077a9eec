using System;
using System.Linq;
using System.Management.Automation;
using System.Xml;
using System.CodeDom.Compiler;
using Obrotro.Fma.Sdk.Filtering;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary><para>Gets application groups.</para></summary>
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet(VerbsCommon.Get, "BrokerApplicationGroup", DefaultParameterSetName = "Filter")]
    [OutputType(typeof(ApplicationGroup))]
    public class GetBrokerApplicationGroupCommand : AdvancedGetCmdletBase
    {
        /// <summary>Initializes a new instance of the GetBrokerApplicationGroupCommand class.</summary>
        public GetBrokerApplicationGroupCommand()
        {
        }

        protected override string RemoteOperationName
        {
            get
            {
                return "GetApplicationGroup";
            }
        }

        /// <summary><para>Gets application groups with the specified UID.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = true, ParameterSetName = "UniqueId", Position = 1)]
        public Int32 Uid { get; set; }

        /// <summary><para>Gets application groups with the specified name.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter", Position = 1)]
        public string Name { get; set; }

        /// <summary><para>Gets application groups located in the specified admin folder.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public string AdminFolderName { get; set; }

        /// <summary><para>Gets application groups located in the specified admin folder.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Int32 AdminFolderUid { get; set; }

        /// <summary><para>Gets application groups with the specified name (and optionally, the UID of parent admin folder).</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public string ApplicationGroupName { get; set; }

        /// <summary><para>Gets application groups containing a desktop group priority association with the priority specified.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Int32 AssociatedDesktopGroupPriority { get; set; }

        /// <summary><para>Gets application groups with a desktop group association of the specified desktop group uid. </para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Int32 AssociatedDesktopGroupUid { get; set; }

        /// <summary><para>Gets application groups with a desktop group association of the specified desktop group uuid. Because this is a UUID, the result will include any desktop group from a remote site with the same universal identifier. </para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Guid AssociatedDesktopGroupUUID { get; set; }

        /// <summary><para>Gets application groups containing a user association with the specified full name.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public string AssociatedUserFullName { get; set; }

        /// <summary><para>Gets application groups containing a user association with the specified user name.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public string AssociatedUserName { get; set; }

        /// <summary><para>Gets application groups containing a user association with the specified user sid.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public string AssociatedUserSID { get; set; }

        /// <summary><para>Gets application groups containing a user association with the specified user principal name.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public string AssociatedUserUPN { get; set; }

        /// <summary><para>Gets application groups with the specified description.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public string Description { get; set; }

        /// <summary><para>Gets application groups with the specified enabled state '&#160;$true for application groups that are enabled, $false for application groups that are disabled.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public bool Enabled { get; set; }

        /// <summary><para>Gets application groups with metadata containing the specified key name.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public string Metadata { get; set; }

        /// <summary><para>Gets application groups with a specific tag restriction name (this matches application groups with a direct restriction as well as application groups with assigned applications or machines that have a direct restriction). </para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public string RestrictToTag { get; set; }

        /// <summary><para>Gets application groups assigned to the scope with the specified UID.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Guid ScopeId { get; set; }

        /// <summary><para>Gets application groups assigned to the scope with the specified name.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public string ScopeName { get; set; }

        /// <summary><para>Gets application groups with the session sharing capabilities enabled: application groups are enabled for session sharing if overlapping applications in this application group can share sessions to the same catalog.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public bool SessionSharingEnabled { get; set; }

        /// <summary><para>Gets application groups with the single application per session capabilities enabled: application groups with this are enforcing the use of one application instance per session.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public bool SingleAppPerSession { get; set; }

        /// <summary><para>Gets application groups with the specified tag name.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public string Tag { get; set; }

        /// <summary><para>Gets application groups assigned to the tenant with the specified UID.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Guid? TenantId { get; set; }

        /// <summary><para>Gets application groups containing the specified number of applications.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Int32 TotalApplications { get; set; }

        /// <summary><para>Gets application groups with assigned applications that are available on the specified number of machines.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Int32 TotalMachines { get; set; }

        /// <summary><para>Gets application groups with assigned applications that are available on the specified number of machines with a specific tag restriction.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Int32 TotalMachinesWithTagRestriction { get; set; }

        /// <summary><para>Gets application groups with the specified user filter enabled state '&#160;$true if user filtering is enabled. </para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public bool UserFilterEnabled { get; set; }

        /// <summary><para>Gets application groups with the specified UUID. Because this is a UUID, the result will include any application group from a remote site with the same universal identifier.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Guid UUID { get; set; }

        /// <summary><para>Gets application groups with the specified application UID.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Int32 ApplicationUid { get; set; }

        /// <summary><para>Gets application groups with the specified desktop group UID.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Int32 DesktopGroupUid { get; set; }

        /// <summary><para>Gets application groups with the specified tag UID.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public Int32 TagUid { get; set; }

        /// <summary><para>Gets application groups with the specified user SID.</para></summary>
        [FilterParameter]
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public string UserSID { get; set; }
    }
}
