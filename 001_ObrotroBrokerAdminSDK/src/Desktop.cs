namespace Obrotro.Broker.Admin.SDK {
    using System.Runtime.Serialization;
    using System;
    using System.Linq;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Desktop", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class Desktop : IReferenceableSdkObject {

        [System.Runtime.Serialization.OptionalField()]
        private string AgentVersionField;

        [System.Runtime.Serialization.OptionalField()]
        private string[] ApplicationsInUseField;

        [System.Runtime.Serialization.OptionalField()]
        private string AssignedClientNameField;

        [System.Runtime.Serialization.OptionalField()]
        private string AssignedIPAddressField;

        [System.Runtime.Serialization.OptionalField()]
        private string[] AssociatedUserFullNamesField;

        [System.Runtime.Serialization.OptionalField()]
        private string[] AssociatedUserNamesField;

        [System.Runtime.Serialization.OptionalField()]
        private string[] AssociatedUserUPNsField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> AutonomouslyBrokeredField;

        [System.Runtime.Serialization.OptionalField()]
        private string CatalogNameField;

        [System.Runtime.Serialization.OptionalField()]
        private int CatalogUidField;

        [System.Runtime.Serialization.OptionalField()]
        private string ClientAddressField;

        [System.Runtime.Serialization.OptionalField()]
        private string ClientNameField;

        [System.Runtime.Serialization.OptionalField()]
        private string ClientVersionField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<ColorDepth> ColorDepthField;

        [System.Runtime.Serialization.OptionalField()]
        private string ConnectedViaHostNameField;

        [System.Runtime.Serialization.OptionalField()]
        private string ConnectedViaIPField;

        [System.Runtime.Serialization.OptionalField()]
        private string ControllerDNSNameField;

        [System.Runtime.Serialization.OptionalField()]
        private string DNSNameField;

        [System.Runtime.Serialization.OptionalField()]
        private DeliveryType DeliveryTypeField;

        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalField()]
        private string[] DesktopConditionsField;

        [System.Runtime.Serialization.OptionalField()]
        private string DesktopGroupNameField;

        [System.Runtime.Serialization.OptionalField()]
        private int DesktopGroupUidField;

        [System.Runtime.Serialization.OptionalField()]
        private DesktopKind DesktopKindField;

        [System.Runtime.Serialization.OptionalField()]
        private string DeviceIdField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<FunctionalLevel> FunctionalLevelField;

        [System.Runtime.Serialization.OptionalField()]
        private string HardwareIdField;

        [System.Runtime.Serialization.OptionalField()]
        private string HostedMachineIdField;

        [System.Runtime.Serialization.OptionalField()]
        private string HostedMachineNameField;

        [System.Runtime.Serialization.OptionalField()]
        private string HostingServerNameField;

        [System.Runtime.Serialization.OptionalField()]
        private string HypervisorConnectionNameField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> HypervisorConnectionUidField;

        [System.Runtime.Serialization.OptionalField()]
        private string IPAddressField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IconUidField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> ImageOutOfDateField;

        [System.Runtime.Serialization.OptionalField()]
        private bool InMaintenanceModeField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsAssignedField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsPhysicalField;

        [System.Runtime.Serialization.OptionalField()]
        private ConnectionFailureReason LastConnectionFailureField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastConnectionTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private string LastConnectionUserField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<DeregistrationReason> LastDeregistrationReasonField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastDeregistrationTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private string LastErrorReasonField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastErrorTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastHostingUpdateTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private string LaunchedViaHostNameField;

        [System.Runtime.Serialization.OptionalField()]
        private string LaunchedViaIPField;

        [System.Runtime.Serialization.OptionalField()]
        private MachineInternalState MachineInternalStateField;

        [System.Runtime.Serialization.OptionalField()]
        private string MachineNameField;

        [System.Runtime.Serialization.OptionalField()]
        private int MachineUidField;

        [System.Runtime.Serialization.OptionalField()]
        private string OSTypeField;

        [System.Runtime.Serialization.OptionalField()]
        private string OSVersionField;

        [System.Runtime.Serialization.OptionalField()]
        private PersistUserChanges PersistUserChangesField;

        [System.Runtime.Serialization.OptionalField()]
        private bool PowerActionPendingField;

        [System.Runtime.Serialization.OptionalField()]
        private PowerState PowerStateField;

        [System.Runtime.Serialization.OptionalField()]
        private string ProtocolField;

        [System.Runtime.Serialization.OptionalField()]
        private ProvisioningType ProvisioningTypeField;

        [System.Runtime.Serialization.OptionalField()]
        private string[] PublishedApplicationsField;

        [System.Runtime.Serialization.OptionalField()]
        private string PublishedNameField;

        [System.Runtime.Serialization.OptionalField()]
        private PvdStage PvdStageField;

        [System.Runtime.Serialization.OptionalField()]
        private RegistrationState RegistrationStateField;

        [System.Runtime.Serialization.OptionalField()]
        private string SIDField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SecureIcaActiveField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SecureIcaRequiredField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SessionHiddenField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> SessionIdField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<SessionState> SessionStateField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> SessionStateChangeTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> SessionUidField;

        [System.Runtime.Serialization.OptionalField()]
        private string SessionUserNameField;

        [System.Runtime.Serialization.OptionalField()]
        private string SessionUserSIDField;

        [System.Runtime.Serialization.OptionalField()]
        private string[] SmartAccessTagsField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> StartTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private DesktopSummaryState SummaryStateField;

        [System.Runtime.Serialization.OptionalField()]
        private string[] TagsField;

        [System.Runtime.Serialization.OptionalField()]
        private int UidField;

        [System.Runtime.Serialization.OptionalField()]
        private bool WillShutdownAfterUseField;

        private bool constructedByName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AgentVersion {
            get {
                return this.AgentVersionField;
            }
            set {
                this.AgentVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] ApplicationsInUse {
            get {
                return this.ApplicationsInUseField;
            }
            set {
                this.ApplicationsInUseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AssignedClientName {
            get {
                return this.AssignedClientNameField;
            }
            set {
                this.AssignedClientNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AssignedIPAddress {
            get {
                return this.AssignedIPAddressField;
            }
            set {
                this.AssignedIPAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserFullNames {
            get {
                return this.AssociatedUserFullNamesField;
            }
            set {
                this.AssociatedUserFullNamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserNames {
            get {
                return this.AssociatedUserNamesField;
            }
            set {
                this.AssociatedUserNamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserUPNs {
            get {
                return this.AssociatedUserUPNsField;
            }
            set {
                this.AssociatedUserUPNsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> AutonomouslyBrokered {
            get {
                return this.AutonomouslyBrokeredField;
            }
            set {
                this.AutonomouslyBrokeredField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CatalogName {
            get {
                return this.CatalogNameField;
            }
            set {
                this.CatalogNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int CatalogUid {
            get {
                return this.CatalogUidField;
            }
            set {
                this.CatalogUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClientAddress {
            get {
                return this.ClientAddressField;
            }
            set {
                this.ClientAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClientName {
            get {
                return this.ClientNameField;
            }
            set {
                this.ClientNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClientVersion {
            get {
                return this.ClientVersionField;
            }
            set {
                this.ClientVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<ColorDepth> ColorDepth {
            get {
                return this.ColorDepthField;
            }
            set {
                this.ColorDepthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ConnectedViaHostName {
            get {
                return this.ConnectedViaHostNameField;
            }
            set {
                this.ConnectedViaHostNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ConnectedViaIP {
            get {
                return this.ConnectedViaIPField;
            }
            set {
                this.ConnectedViaIPField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ControllerDNSName {
            get {
                return this.ControllerDNSNameField;
            }
            set {
                this.ControllerDNSNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DNSName {
            get {
                return this.DNSNameField;
            }
            set {
                this.DNSNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public DeliveryType DeliveryType {
            get {
                return this.DeliveryTypeField;
            }
            set {
                this.DeliveryTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] DesktopConditions {
            get {
                return this.DesktopConditionsField;
            }
            set {
                this.DesktopConditionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DesktopGroupName {
            get {
                return this.DesktopGroupNameField;
            }
            set {
                this.DesktopGroupNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public DesktopKind DesktopKind {
            get {
                return this.DesktopKindField;
            }
            set {
                this.DesktopKindField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                this.DeviceIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<FunctionalLevel> FunctionalLevel {
            get {
                return this.FunctionalLevelField;
            }
            set {
                this.FunctionalLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HardwareId {
            get {
                return this.HardwareIdField;
            }
            set {
                this.HardwareIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HostedMachineId {
            get {
                return this.HostedMachineIdField;
            }
            set {
                this.HostedMachineIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HostedMachineName {
            get {
                return this.HostedMachineNameField;
            }
            set {
                this.HostedMachineNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HostingServerName {
            get {
                return this.HostingServerNameField;
            }
            set {
                this.HostingServerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HypervisorConnectionName {
            get {
                return this.HypervisorConnectionNameField;
            }
            set {
                this.HypervisorConnectionNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> HypervisorConnectionUid {
            get {
                return this.HypervisorConnectionUidField;
            }
            set {
                this.HypervisorConnectionUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string IPAddress {
            get {
                return this.IPAddressField;
            }
            set {
                this.IPAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> IconUid {
            get {
                return this.IconUidField;
            }
            set {
                this.IconUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> ImageOutOfDate {
            get {
                return this.ImageOutOfDateField;
            }
            set {
                this.ImageOutOfDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool InMaintenanceMode {
            get {
                return this.InMaintenanceModeField;
            }
            set {
                this.InMaintenanceModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsAssigned {
            get {
                return this.IsAssignedField;
            }
            set {
                this.IsAssignedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsPhysical {
            get {
                return this.IsPhysicalField;
            }
            set {
                this.IsPhysicalField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ConnectionFailureReason LastConnectionFailure {
            get {
                return this.LastConnectionFailureField;
            }
            set {
                this.LastConnectionFailureField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastConnectionTime {
            get {
                return this.LastConnectionTimeField;
            }
            set {
                this.LastConnectionTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LastConnectionUser {
            get {
                return this.LastConnectionUserField;
            }
            set {
                this.LastConnectionUserField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<DeregistrationReason> LastDeregistrationReason {
            get {
                return this.LastDeregistrationReasonField;
            }
            set {
                this.LastDeregistrationReasonField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastDeregistrationTime {
            get {
                return this.LastDeregistrationTimeField;
            }
            set {
                this.LastDeregistrationTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LastErrorReason {
            get {
                return this.LastErrorReasonField;
            }
            set {
                this.LastErrorReasonField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastErrorTime {
            get {
                return this.LastErrorTimeField;
            }
            set {
                this.LastErrorTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastHostingUpdateTime {
            get {
                return this.LastHostingUpdateTimeField;
            }
            set {
                this.LastHostingUpdateTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LaunchedViaHostName {
            get {
                return this.LaunchedViaHostNameField;
            }
            set {
                this.LaunchedViaHostNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LaunchedViaIP {
            get {
                return this.LaunchedViaIPField;
            }
            set {
                this.LaunchedViaIPField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public MachineInternalState MachineInternalState {
            get {
                return this.MachineInternalStateField;
            }
            set {
                this.MachineInternalStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                this.MachineNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MachineUid {
            get {
                return this.MachineUidField;
            }
            set {
                this.MachineUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSType {
            get {
                return this.OSTypeField;
            }
            set {
                this.OSTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSVersion {
            get {
                return this.OSVersionField;
            }
            set {
                this.OSVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public PersistUserChanges PersistUserChanges {
            get {
                return this.PersistUserChangesField;
            }
            set {
                this.PersistUserChangesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool PowerActionPending {
            get {
                return this.PowerActionPendingField;
            }
            set {
                this.PowerActionPendingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public PowerState PowerState {
            get {
                return this.PowerStateField;
            }
            set {
                this.PowerStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Protocol {
            get {
                return this.ProtocolField;
            }
            set {
                this.ProtocolField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ProvisioningType ProvisioningType {
            get {
                return this.ProvisioningTypeField;
            }
            set {
                this.ProvisioningTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] PublishedApplications {
            get {
                return this.PublishedApplicationsField;
            }
            set {
                this.PublishedApplicationsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PublishedName {
            get {
                return this.PublishedNameField;
            }
            set {
                this.PublishedNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public PvdStage PvdStage {
            get {
                return this.PvdStageField;
            }
            set {
                this.PvdStageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public RegistrationState RegistrationState {
            get {
                return this.RegistrationStateField;
            }
            set {
                this.RegistrationStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SID {
            get {
                return this.SIDField;
            }
            set {
                this.SIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> SecureIcaActive {
            get {
                return this.SecureIcaActiveField;
            }
            set {
                this.SecureIcaActiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> SecureIcaRequired {
            get {
                return this.SecureIcaRequiredField;
            }
            set {
                this.SecureIcaRequiredField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> SessionHidden {
            get {
                return this.SessionHiddenField;
            }
            set {
                this.SessionHiddenField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                this.SessionIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<SessionState> SessionState {
            get {
                return this.SessionStateField;
            }
            set {
                this.SessionStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> SessionStateChangeTime {
            get {
                return this.SessionStateChangeTimeField;
            }
            set {
                this.SessionStateChangeTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<long> SessionUid {
            get {
                return this.SessionUidField;
            }
            set {
                this.SessionUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionUserName {
            get {
                return this.SessionUserNameField;
            }
            set {
                this.SessionUserNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionUserSID {
            get {
                return this.SessionUserSIDField;
            }
            set {
                this.SessionUserSIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] SmartAccessTags {
            get {
                return this.SmartAccessTagsField;
            }
            set {
                this.SmartAccessTagsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public DesktopSummaryState SummaryState {
            get {
                return this.SummaryStateField;
            }
            set {
                this.SummaryStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] Tags {
            get {
                return this.TagsField;
            }
            set {
                this.TagsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool WillShutdownAfterUse {
            get {
                return this.WillShutdownAfterUseField;
            }
            set {
                this.WillShutdownAfterUseField = value;
            }
        }

        public Desktop(string val) {
            MachineName = val;
            constructedByName = true;
        }

        public Desktop(int val) {
            Uid = val;
        }

        public Desktop(System.Management.Automation.PSObject obj) {
            foreach (System.Management.Automation.PSPropertyInfo property in obj.Properties.Where (p => p.Name.Equals("Uid"))) {
                if (property.TypeNameOfValue == typeof(int).FullName) {
                    var val = property.Value;
                    if (val is System.Management.Automation.PSObject) { val = ((System.Management.Automation.PSObject)property.Value).BaseObject; }
                    Uid = (int)val;
                    return;
                }
                throw new ArgumentException(ErrorMessages.InvalidArgument, "Desktop");
            }
            throw new ArgumentException(ErrorMessages.InvalidArgument, "Desktop");
        }

        SdkObjectReference Obrotro.Broker.Admin.SDK.IReferenceableSdkObject.GenSdkObjectReference() {
            if (constructedByName) {
                return new SdkObjectReference() {
                    TypeName = "Desktop",
                    PropertyName = "MachineName",
                    IsUniqueId = false,
                    PropertyValue = MachineName
                };
            }
            else {
                return new SdkObjectReference() {
                    TypeName = "Desktop",
                    PropertyName = "Uid",
                    IsUniqueId = true,
                    PropertyValue = Uid
                };
            }
        }
    }
}
