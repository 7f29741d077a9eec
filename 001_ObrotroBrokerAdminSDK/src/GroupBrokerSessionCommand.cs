using System;
using System.CodeDom.Compiler;
using System.Management.Automation;
using System.Xml.Serialization;
using Obrotro.DaasUtils.Extensions;
using Obrotro.Fma.Sdk.Filtering;

namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Group", "BrokerSession", DefaultParameterSetName = "Filter")]
    [OutputType(new Type[] { typeof(GroupInfo) })]
    public class GroupBrokerSessionCommand : AdvancedGroupCmdletBase
    {
        protected override string RemoteOperationName
        {
            get
            {
                return "GroupSession";
            }
        }

        [Parameter(ParameterSetName = "UniqueId", Mandatory = true, Position = 1), FilterParameter]
        public long Uid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false, Position = 1), FilterParameter]
        public Guid SessionKey { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string AgentVersion { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string AnonymousUserId { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string ApplicationInUse { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public SessionAppState AppState { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public DateTime? AppStateLastChangeTime { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public bool AutonomouslyBrokered { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public int? BrokeringDuration { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public DateTime? BrokeringTime { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string BrokeringUserName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string BrokeringUserSID { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string CatalogName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public CBPVersion? CbpVersion { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string ClientAddress { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string ClientName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string ClientPlatform { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public int? ClientProductId { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string ClientVersion { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string ConnectedViaHostName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string ConnectedViaIP { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public ConnectionMode? ConnectionMode { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string ControllerDNSName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string DesktopGroupName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public int DesktopGroupUid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public DesktopKind DesktopKind { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string DesktopSID { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public int DesktopUid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string DeviceId { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string DNSName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public int? EntitlementPolicyRuleUid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public int? EstablishmentDuration { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public DateTime? EstablishmentTime { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string HardwareId { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public bool Hidden { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string HostedMachineName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string HostingServerName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string HypervisorConnectionName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public TimeSpan? IdleDuration { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public DateTime? IdleSince { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public bool? ImageOutOfDate { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public bool InMaintenanceMode { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string IPAddress { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public bool IsAnonymousUser { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public bool IsPhysical { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string LaunchedViaHostName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string LaunchedViaIP { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string LaunchedViaPublishedName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public bool? LaunchedViaWorkspace { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public bool LogoffInProgress { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public bool LogonInProgress { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string MachineName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public DesktopSummaryState MachineSummaryState { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public int MachineUid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string Metadata { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string OSType { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public PersistUserChanges PersistUserChanges { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public PowerState PowerState { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string PreferredZoneName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public Guid? PreferredZoneUid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string Protocol { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public ProvisioningType ProvisioningType { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string ReceiverIPAddress { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string ReceiverName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public bool? SecureIcaActive { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public int SessionId { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public SessionReconnection? SessionReconnection { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public SessionState SessionState { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public DateTime SessionStateChangeTime { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public SessionSupport SessionSupport { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public SessionType SessionType { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public DateTime? StartTime { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public Guid? TenantId { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string UntrustedUserName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string UserFullName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string UserName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string UserSID { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string UserUPN { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public string ZoneName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public Guid ZoneUid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public int ApplicationUid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false), FilterParameter]
        public int SharedDesktopUid { get; set; }
    }
}
