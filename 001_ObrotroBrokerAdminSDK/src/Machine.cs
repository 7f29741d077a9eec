namespace Obrotro.Broker.Admin.SDK {
    using System.Runtime.Serialization;
    using System;
    using System.Linq;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Machine", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Machine : IReferenceableSdkObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgentVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.AllocationType AllocationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ApplicationsInUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignedClientNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignedIPAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] AssignedUserSIDsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> AssociatedTenantIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] AssociatedUserFullNamesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] AssociatedUserNamesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] AssociatedUserSIDsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] AssociatedUserUPNsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AzureADJoinedModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AzureDeviceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BrowserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] CapabilitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CatalogNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid CatalogUUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CatalogUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Obrotro.Broker.Admin.SDK.CBPVersion> CbpVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Obrotro.Broker.Admin.SDK.ColorDepth> ColorDepthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ControllerDNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Obrotro.Broker.Admin.SDK.DeliveryType> DeliveryTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] DesktopConditionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DesktopGroupNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> DesktopGroupUUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DesktopGroupUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Obrotro.Broker.Admin.SDK.DesktopKind> DesktopKindField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DesktopUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DrainingUntilShutdownField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.MachineFaultState FaultStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Obrotro.Broker.Admin.SDK.FunctionalLevel> FunctionalLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostedMachineIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostedMachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostingServerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> HypHypervisorConnectionUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HypervisorConnectionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HypervisorConnectionUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IPAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IconUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ImageOutOfDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InMaintenanceModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InRegistrationSinBinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPhysicalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReservedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastAssignmentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.ConnectionFailureReason LastConnectionFailureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastConnectionTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastConnectionUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Obrotro.Broker.Admin.SDK.DeregistrationReason> LastDeregistrationReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastDeregistrationTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastErrorReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastErrorTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastHostingUpdateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastPvdErrorReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastPvdErrorTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastRegistrationTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LoadIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] LoadIndexesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MacAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.MachineInternalState MachineInternalStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineUnavailableReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.MaintenanceModeReason MaintenanceModeReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NameLookupFailureCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OSTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OSVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OnboardedOntoAzureArcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.PersistUserChanges PersistUserChangesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PowerActionPendingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.PowerState PowerStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.ProvisioningType ProvisioningTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] PublishedApplicationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PublishedNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PvdEstimatedCompletionTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PvdPercentDoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.PvdStage PvdStageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PvdUpdateStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.RegistrationState RegistrationStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.ScheduledReboot ScheduledRebootField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SecureIcaRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SessionAutonomouslyBrokeredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionClientAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionClientNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionClientVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionConnectedViaHostNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionConnectedViaIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SessionCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionDeviceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionHardwareIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SessionHiddenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> SessionKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionLaunchedViaHostNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionLaunchedViaIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionProtocolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SessionSecureIcaActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] SessionSmartAccessTagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SessionStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Obrotro.Broker.Admin.SDK.SessionState> SessionStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SessionStateChangeTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.SessionSupport SessionSupportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Obrotro.Broker.Admin.SDK.SessionType> SessionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SessionUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionUserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionUserSIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SessionsEstablishedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SessionsPendingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.DesktopSummaryState SummaryStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] SupportedPowerActionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] TagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid UUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.VMToolsState VMToolsStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WillShutdownAfterUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.WillShutdownAfterUseReason WillShutdownAfterUseReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Obrotro.Broker.Admin.SDK.WindowsConnectionSetting> WindowsConnectionSettingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ZoneHealthyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZoneNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ZoneUidField;
        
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
        public Obrotro.Broker.Admin.SDK.AllocationType AllocationType {
            get {
                return this.AllocationTypeField;
            }
            set {
                this.AllocationTypeField = value;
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
        public string[] AssignedUserSIDs {
            get {
                return this.AssignedUserSIDsField;
            }
            set {
                this.AssignedUserSIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> AssociatedTenantId {
            get {
                return this.AssociatedTenantIdField;
            }
            set {
                this.AssociatedTenantIdField = value;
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
        public string[] AssociatedUserSIDs {
            get {
                return this.AssociatedUserSIDsField;
            }
            set {
                this.AssociatedUserSIDsField = value;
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
        public string AzureADJoinedMode {
            get {
                return this.AzureADJoinedModeField;
            }
            set {
                this.AzureADJoinedModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AzureDeviceId {
            get {
                return this.AzureDeviceIdField;
            }
            set {
                this.AzureDeviceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BrowserName {
            get {
                return this.BrowserNameField;
            }
            set {
                this.BrowserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] Capabilities {
            get {
                return this.CapabilitiesField;
            }
            set {
                this.CapabilitiesField = value;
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
        public System.Guid CatalogUUID {
            get {
                return this.CatalogUUIDField;
            }
            set {
                this.CatalogUUIDField = value;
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
        public System.Nullable<Obrotro.Broker.Admin.SDK.CBPVersion> CbpVersion {
            get {
                return this.CbpVersionField;
            }
            set {
                this.CbpVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Broker.Admin.SDK.ColorDepth> ColorDepth {
            get {
                return this.ColorDepthField;
            }
            set {
                this.ColorDepthField = value;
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
        public System.Nullable<Obrotro.Broker.Admin.SDK.DeliveryType> DeliveryType {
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
        public System.Nullable<System.Guid> DesktopGroupUUID {
            get {
                return this.DesktopGroupUUIDField;
            }
            set {
                this.DesktopGroupUUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Broker.Admin.SDK.DesktopKind> DesktopKind {
            get {
                return this.DesktopKindField;
            }
            set {
                this.DesktopKindField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> DesktopUid {
            get {
                return this.DesktopUidField;
            }
            set {
                this.DesktopUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool DrainingUntilShutdown {
            get {
                return this.DrainingUntilShutdownField;
            }
            set {
                this.DrainingUntilShutdownField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.MachineFaultState FaultState {
            get {
                return this.FaultStateField;
            }
            set {
                this.FaultStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Broker.Admin.SDK.FunctionalLevel> FunctionalLevel {
            get {
                return this.FunctionalLevelField;
            }
            set {
                this.FunctionalLevelField = value;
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
        public System.Nullable<System.Guid> HypHypervisorConnectionUid {
            get {
                return this.HypHypervisorConnectionUidField;
            }
            set {
                this.HypHypervisorConnectionUidField = value;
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
        public bool InRegistrationSinBin {
            get {
                return this.InRegistrationSinBinField;
            }
            set {
                this.InRegistrationSinBinField = value;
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
        public bool IsReserved {
            get {
                return this.IsReservedField;
            }
            set {
                this.IsReservedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastAssignmentTime {
            get {
                return this.LastAssignmentTimeField;
            }
            set {
                this.LastAssignmentTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.ConnectionFailureReason LastConnectionFailure {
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
        public System.Nullable<Obrotro.Broker.Admin.SDK.DeregistrationReason> LastDeregistrationReason {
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
        public string LastPvdErrorReason {
            get {
                return this.LastPvdErrorReasonField;
            }
            set {
                this.LastPvdErrorReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastPvdErrorTime {
            get {
                return this.LastPvdErrorTimeField;
            }
            set {
                this.LastPvdErrorTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastRegistrationTime {
            get {
                return this.LastRegistrationTimeField;
            }
            set {
                this.LastRegistrationTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> LoadIndex {
            get {
                return this.LoadIndexField;
            }
            set {
                this.LoadIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] LoadIndexes {
            get {
                return this.LoadIndexesField;
            }
            set {
                this.LoadIndexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MacAddress {
            get {
                return this.MacAddressField;
            }
            set {
                this.MacAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.MachineInternalState MachineInternalState {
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
        public string MachineUnavailableReason {
            get {
                return this.MachineUnavailableReasonField;
            }
            set {
                this.MachineUnavailableReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.MaintenanceModeReason MaintenanceModeReason {
            get {
                return this.MaintenanceModeReasonField;
            }
            set {
                this.MaintenanceModeReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int NameLookupFailureCount {
            get {
                return this.NameLookupFailureCountField;
            }
            set {
                this.NameLookupFailureCountField = value;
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
        public System.Nullable<bool> OnboardedOntoAzureArc {
            get {
                return this.OnboardedOntoAzureArcField;
            }
            set {
                this.OnboardedOntoAzureArcField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.PersistUserChanges PersistUserChanges {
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
        public Obrotro.Broker.Admin.SDK.PowerState PowerState {
            get {
                return this.PowerStateField;
            }
            set {
                this.PowerStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.ProvisioningType ProvisioningType {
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
        public System.Nullable<System.DateTime> PvdEstimatedCompletionTime {
            get {
                return this.PvdEstimatedCompletionTimeField;
            }
            set {
                this.PvdEstimatedCompletionTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> PvdPercentDone {
            get {
                return this.PvdPercentDoneField;
            }
            set {
                this.PvdPercentDoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.PvdStage PvdStage {
            get {
                return this.PvdStageField;
            }
            set {
                this.PvdStageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> PvdUpdateStartTime {
            get {
                return this.PvdUpdateStartTimeField;
            }
            set {
                this.PvdUpdateStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.RegistrationState RegistrationState {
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
        public Obrotro.Broker.Admin.SDK.ScheduledReboot ScheduledReboot {
            get {
                return this.ScheduledRebootField;
            }
            set {
                this.ScheduledRebootField = value;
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
        public System.Nullable<bool> SessionAutonomouslyBrokered {
            get {
                return this.SessionAutonomouslyBrokeredField;
            }
            set {
                this.SessionAutonomouslyBrokeredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionClientAddress {
            get {
                return this.SessionClientAddressField;
            }
            set {
                this.SessionClientAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionClientName {
            get {
                return this.SessionClientNameField;
            }
            set {
                this.SessionClientNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionClientVersion {
            get {
                return this.SessionClientVersionField;
            }
            set {
                this.SessionClientVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionConnectedViaHostName {
            get {
                return this.SessionConnectedViaHostNameField;
            }
            set {
                this.SessionConnectedViaHostNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionConnectedViaIP {
            get {
                return this.SessionConnectedViaIPField;
            }
            set {
                this.SessionConnectedViaIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int SessionCount {
            get {
                return this.SessionCountField;
            }
            set {
                this.SessionCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionDeviceId {
            get {
                return this.SessionDeviceIdField;
            }
            set {
                this.SessionDeviceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionHardwareId {
            get {
                return this.SessionHardwareIdField;
            }
            set {
                this.SessionHardwareIdField = value;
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
        public System.Nullable<System.Guid> SessionKey {
            get {
                return this.SessionKeyField;
            }
            set {
                this.SessionKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionLaunchedViaHostName {
            get {
                return this.SessionLaunchedViaHostNameField;
            }
            set {
                this.SessionLaunchedViaHostNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionLaunchedViaIP {
            get {
                return this.SessionLaunchedViaIPField;
            }
            set {
                this.SessionLaunchedViaIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionProtocol {
            get {
                return this.SessionProtocolField;
            }
            set {
                this.SessionProtocolField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> SessionSecureIcaActive {
            get {
                return this.SessionSecureIcaActiveField;
            }
            set {
                this.SessionSecureIcaActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] SessionSmartAccessTags {
            get {
                return this.SessionSmartAccessTagsField;
            }
            set {
                this.SessionSmartAccessTagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> SessionStartTime {
            get {
                return this.SessionStartTimeField;
            }
            set {
                this.SessionStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Broker.Admin.SDK.SessionState> SessionState {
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
        public Obrotro.Broker.Admin.SDK.SessionSupport SessionSupport {
            get {
                return this.SessionSupportField;
            }
            set {
                this.SessionSupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Broker.Admin.SDK.SessionType> SessionType {
            get {
                return this.SessionTypeField;
            }
            set {
                this.SessionTypeField = value;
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
        public int SessionsEstablished {
            get {
                return this.SessionsEstablishedField;
            }
            set {
                this.SessionsEstablishedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int SessionsPending {
            get {
                return this.SessionsPendingField;
            }
            set {
                this.SessionsPendingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.DesktopSummaryState SummaryState {
            get {
                return this.SummaryStateField;
            }
            set {
                this.SummaryStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] SupportedPowerActions {
            get {
                return this.SupportedPowerActionsField;
            }
            set {
                this.SupportedPowerActionsField = value;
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
        public System.Guid UUID {
            get {
                return this.UUIDField;
            }
            set {
                this.UUIDField = value;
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
        public Obrotro.Broker.Admin.SDK.VMToolsState VMToolsState {
            get {
                return this.VMToolsStateField;
            }
            set {
                this.VMToolsStateField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.WillShutdownAfterUseReason WillShutdownAfterUseReason {
            get {
                return this.WillShutdownAfterUseReasonField;
            }
            set {
                this.WillShutdownAfterUseReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Broker.Admin.SDK.WindowsConnectionSetting> WindowsConnectionSetting {
            get {
                return this.WindowsConnectionSettingField;
            }
            set {
                this.WindowsConnectionSettingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> ZoneHealthy {
            get {
                return this.ZoneHealthyField;
            }
            set {
                this.ZoneHealthyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ZoneName {
            get {
                return this.ZoneNameField;
            }
            set {
                this.ZoneNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid ZoneUid {
            get {
                return this.ZoneUidField;
            }
            set {
                this.ZoneUidField = value;
            }
        }
        
        public Machine(string val) {
            this.MachineName = val;
            this.constructedByName = true;
        }

        public Machine(int val) {
            this.Uid = val;
        }
        
        public Machine(System.Management.Automation.PSObject obj) {
            foreach (var prop in obj.Properties.Where(p => p.Name.Equals("Uid"))) {
                if (prop.TypeNameOfValue == "System.Int32") {
                    var value = prop.Value;
                    if (value is System.Management.Automation.PSObject) {
                        value = ((System.Management.Automation.PSObject)prop.Value).BaseObject;
                    }
                    this.Uid = (int)value;
                    return;
                } else {
                    throw new System.ArgumentException(ErrorMessages.InvalidArgument, "Machine");
                }
            }
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "Machine");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            if (constructedByName) {
                return new SdkObjectReference
                {
                    TypeName = "Machine",
                    PropertyName = "MachineName",
                    IsUniqueId = false,
                    PropertyValue = MachineName
                };
            } else {
                return new SdkObjectReference
                {
                    TypeName = "Machine",
                    PropertyName = "Uid",
                    IsUniqueId = true,
                    PropertyValue = Uid
                };
            }
        }
    }
}
