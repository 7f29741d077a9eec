namespace Obrotro.Broker.Admin.SDK {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [System.Management.Automation.OutputTypeAttribute(typeof(global::Obrotro.Broker.Admin.SDK.GroupInfo))]
    [System.Management.Automation.CmdletAttribute("Group", "BrokerDesktop", DefaultParameterSetName="Filter")]
    public class GroupBrokerDesktopCommand : AdvancedGroupCmdletBase {
        protected override string RemoteOperationName {
            get {
                return "GroupDesktop";
            }
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="UniqueId", Mandatory=true, Position=1)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public int Uid {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false, Position=1)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string MachineName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string AgentVersion {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string ApplicationInUse {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string AssignedClientName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string AssignedIPAddress {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string AssociatedUserFullName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string AssociatedUserName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string AssociatedUserUPN {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<bool> AutonomouslyBrokered {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string CatalogName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public int CatalogUid {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string ClientAddress {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string ClientName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string ClientVersion {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<global::Obrotro.Broker.Admin.SDK.ColorDepth> ColorDepth {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string ConnectedViaHostName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string ConnectedViaIP {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string ControllerDNSName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public global::Obrotro.Broker.Admin.SDK.DeliveryType DeliveryType {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string Description {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string DesktopCondition {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string DesktopGroupName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public int DesktopGroupUid {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public global::Obrotro.Broker.Admin.SDK.DesktopKind DesktopKind {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string DeviceId {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string DNSName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<global::Obrotro.Broker.Admin.SDK.FunctionalLevel> FunctionalLevel {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string HardwareId {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string HostedMachineId {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string HostedMachineName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string HostingServerName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string HypervisorConnectionName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<int> HypervisorConnectionUid {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<int> IconUid {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<bool> ImageOutOfDate {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public bool InMaintenanceMode {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string IPAddress {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public bool IsAssigned {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public bool IsPhysical {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public global::Obrotro.Broker.Admin.SDK.ConnectionFailureReason LastConnectionFailure {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<System.DateTime> LastConnectionTime {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string LastConnectionUser {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<global::Obrotro.Broker.Admin.SDK.DeregistrationReason> LastDeregistrationReason {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<System.DateTime> LastDeregistrationTime {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string LastErrorReason {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<System.DateTime> LastErrorTime {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<System.DateTime> LastHostingUpdateTime {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string LaunchedViaHostName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string LaunchedViaIP {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public global::Obrotro.Broker.Admin.SDK.MachineInternalState MachineInternalState {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public int MachineUid {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string OSType {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string OSVersion {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public global::Obrotro.Broker.Admin.SDK.PersistUserChanges PersistUserChanges {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public bool PowerActionPending {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public global::Obrotro.Broker.Admin.SDK.PowerState PowerState {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string Protocol {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public global::Obrotro.Broker.Admin.SDK.ProvisioningType ProvisioningType {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string PublishedApplication {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string PublishedName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public global::Obrotro.Broker.Admin.SDK.PvdStage PvdStage {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public global::Obrotro.Broker.Admin.SDK.RegistrationState RegistrationState {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<bool> SecureIcaActive {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<bool> SecureIcaRequired {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<bool> SessionHidden {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<int> SessionId {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<global::Obrotro.Broker.Admin.SDK.SessionState> SessionState {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<System.DateTime> SessionStateChangeTime {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<long> SessionUid {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string SessionUserName {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string SessionUserSID {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string SID {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string SmartAccessTag {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public System.Nullable<System.DateTime> StartTime {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public global::Obrotro.Broker.Admin.SDK.DesktopSummaryState SummaryState {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public string Tag {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public bool WillShutdownAfterUse {
            get;
            set;
        }

        [System.Management.Automation.ParameterAttribute(ParameterSetName="Filter", Mandatory=false)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameterAttribute]
        public int ApplicationUid {
            get;
            set;
        }
    }
}
