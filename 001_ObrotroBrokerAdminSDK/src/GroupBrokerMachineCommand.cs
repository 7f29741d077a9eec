using System;
using System.CodeDom.Compiler;
using System.Management.Automation;
using Obrotro.Fma.Sdk.Filtering;
 
 
namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet(VerbsData.Group, "BrokerMachine", DefaultParameterSetName = "Filter")]
    [OutputType(new Type[1] { typeof(GroupInfo) })]
    public class GroupBrokerMachineCommand : AdvancedGroupCmdletBase
    {
        protected override string RemoteOperationName => "GroupMachine";
 
        [Parameter(Mandatory = true, ParameterSetName = "UniqueId", Position = 1)]
        [FilterParameter]
        public int Uid { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter", Position = 1)]
        [FilterParameter]
        public string MachineName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string AgentVersion { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public AllocationType AllocationType { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string ApplicationInUse { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string AssignedClientName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string AssignedIPAddress { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string AssignedUserSID { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Guid? AssociatedTenantId { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string AssociatedUserFullName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string AssociatedUserName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string AssociatedUserSID { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string AssociatedUserUPN { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string AzureADJoinedMode { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string AzureDeviceId { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string BrowserName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string CatalogName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int CatalogUid { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Guid CatalogUUID { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public CBPVersion? CbpVersion { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public ColorDepth? ColorDepth { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string ControllerDNSName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DeliveryType? DeliveryType { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string Description { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string DesktopCondition { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string DesktopGroupName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int? DesktopGroupUid { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Guid? DesktopGroupUUID { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DesktopKind? DesktopKind { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int? DesktopUid { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string DNSName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool DrainingUntilShutdown { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public MachineFaultState FaultState { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public FunctionalLevel? FunctionalLevel { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string HostedMachineId { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string HostedMachineName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string HostingServerName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string HypervisorConnectionName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int? HypervisorConnectionUid { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Guid? HypHypervisorConnectionUid { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int? IconUid { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool? ImageOutOfDate { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool InMaintenanceMode { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool InRegistrationSinBin { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string IPAddress { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool IsAssigned { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool IsPhysical { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool IsReserved { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DateTime? LastAssignmentTime { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public ConnectionFailureReason LastConnectionFailure { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DateTime? LastConnectionTime { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string LastConnectionUser { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DeregistrationReason? LastDeregistrationReason { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DateTime? LastDeregistrationTime { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string LastErrorReason { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DateTime? LastErrorTime { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DateTime? LastHostingUpdateTime { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string LastPvdErrorReason { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DateTime? LastPvdErrorTime { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DateTime? LastRegistrationTime { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int? LoadIndex { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string MacAddress { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public MachineInternalState MachineInternalState { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string MachineUnavailableReason { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public MaintenanceModeReason MaintenanceModeReason { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string Metadata { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int NameLookupFailureCount { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string OSType { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string OSVersion { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public PersistUserChanges PersistUserChanges { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool PowerActionPending { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public PowerState PowerState { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public ProvisioningType ProvisioningType { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string PublishedApplication { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string PublishedName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DateTime? PvdEstimatedCompletionTime { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int? PvdPercentDone { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public PvdStage PvdStage { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DateTime? PvdUpdateStartTime { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public RegistrationState RegistrationState { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public ScheduledReboot ScheduledReboot { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool? SecureIcaRequired { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool? SessionAutonomouslyBrokered { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionClientAddress { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionClientName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionClientVersion { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionConnectedViaHostName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionConnectedViaIP { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int SessionCount { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionDeviceId { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionHardwareId { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool? SessionHidden { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Guid? SessionKey { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionLaunchedViaHostName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionLaunchedViaIP { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionProtocol { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool? SessionSecureIcaActive { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int SessionsEstablished { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionSmartAccessTag { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int SessionsPending { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DateTime? SessionStartTime { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public SessionState? SessionState { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DateTime? SessionStateChangeTime { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public SessionSupport SessionSupport { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public SessionType? SessionType { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public long? SessionUid { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionUserName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SessionUserSID { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SID { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public DesktopSummaryState SummaryState { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string SupportedPowerAction { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string Tag { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Guid UUID { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public VMToolsState VMToolsState { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool WillShutdownAfterUse { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public WillShutdownAfterUseReason WillShutdownAfterUseReason { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public WindowsConnectionSetting? WindowsConnectionSetting { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public bool? ZoneHealthy { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string ZoneName { get; set; }
 
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Guid ZoneUid { get; set; }
    }
}
