namespace Obrotro.Broker.Admin.SDK {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DesktopGroup", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class DesktopGroup : IReferenceableSdkObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdminFolderNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AdminFolderUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowReconnectInMaintenanceModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid[] AppDisksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<AppDnaAnalysisState> AppDnaAnalysisStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<AppDnaCompatibility> AppDnaCompatibilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AppProtectionKeyLoggingRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AppProtectionScreenCaptureRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutomaticPowerOnForAssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutomaticPowerOnForAssignedDuringPeakField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutomaticRestartForUntaggedMachinesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoscaleLogOffReminderEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AutoscaleLogOffReminderIntervalSecondsOffPeakField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AutoscaleLogOffReminderIntervalSecondsPeakField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AutoscaleLogOffReminderMessageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AutoscaleLogOffReminderTitleField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AutoscaleLogOffWarningMessageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AutoscaleLogOffWarningTitleField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeakField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AutoscaleMaxSecondsBeforeForcedLogOffDuringPeakField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoscalingEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ColorDepth ColorDepthField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] ConfigurationSlotUidsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DeliveryType DeliveryTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DesktopGroupNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DesktopKind DesktopKindField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DesktopsAvailableField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DesktopsDisconnectedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DesktopsFaultedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DesktopsInUseField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DesktopsNeverRegisteredField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DesktopsPreparingField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DesktopsUnregisteredField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DisconnectOffPeakIdleSessionAfterSecondsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DisconnectPeakIdleSessionAfterSecondsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IconUidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InMaintenanceModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRemotePCField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsUsedByGpoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<LicenseModel> LicenseModelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LogoffOffPeakDisconnectedSessionAfterSecondsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LogoffPeakDisconnectedSessionAfterSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] MachineConfigurationNamesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] MachineConfigurationUidsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MachineCostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<MachineLogOnType> MachineLogOnTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FunctionalLevel MinimumFunctionalLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OffPeakBufferSizePercentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SessionChangeHostingAction OffPeakDisconnectActionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OffPeakDisconnectTimeoutField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SessionChangeHostingAction OffPeakExtendedDisconnectActionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OffPeakExtendedDisconnectTimeoutField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SessionChangeHostingAction OffPeakLogOffActionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OffPeakLogOffTimeoutField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PeakAutoscaleAssignedPowerOnIdleActionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PeakAutoscaleAssignedPowerOnIdleTimeoutField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PeakBufferSizePercentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SessionChangeHostingAction PeakDisconnectActionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PeakDisconnectTimeoutField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SessionChangeHostingAction PeakExtendedDisconnectActionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PeakExtendedDisconnectTimeoutField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SessionChangeHostingAction PeakLogOffActionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PeakLogOffTimeoutField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> PolicySetGuidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PowerOffDelayField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ProtocolPriorityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PublishedNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequiredSleepCapabilityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResourceLeasingEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RestrictAutoscaleMinIdleUntaggedPercentDuringOffPeakField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RestrictAutoscaleMinIdleUntaggedPercentDuringPeakField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RestrictAutoscaleTagUidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReuseMachinesWithoutShutdownInOutageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ScopeReference[] ScopesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SecureIcaRequiredField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SessionSupport SessionSupportField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SessionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan SettlementPeriodBeforeAutoShutdownField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan SettlementPeriodBeforeUseField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShutdownDesktopsAfterUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] TagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> TenantIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalApplicationGroupsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalApplicationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalDesktopsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TurnOnAddedMachineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid UUIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UseVerticalScalingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ZonePreference[] ZonePreferencesField;

        private bool constructedByName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AdminFolderName {
            get {
                return this.AdminFolderNameField;
            }
            set {
                this.AdminFolderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AdminFolderUid {
            get {
                return this.AdminFolderUidField;
            }
            set {
                this.AdminFolderUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool AllowReconnectInMaintenanceMode {
            get {
                return this.AllowReconnectInMaintenanceModeField;
            }
            set {
                this.AllowReconnectInMaintenanceModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid[] AppDisks {
            get {
                return this.AppDisksField;
            }
            set {
                this.AppDisksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<AppDnaAnalysisState> AppDnaAnalysisState {
            get {
                return this.AppDnaAnalysisStateField;
            }
            set {
                this.AppDnaAnalysisStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<AppDnaCompatibility> AppDnaCompatibility {
            get {
                return this.AppDnaCompatibilityField;
            }
            set {
                this.AppDnaCompatibilityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool AppProtectionKeyLoggingRequired {
            get {
                return this.AppProtectionKeyLoggingRequiredField;
            }
            set {
                this.AppProtectionKeyLoggingRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool AppProtectionScreenCaptureRequired {
            get {
                return this.AppProtectionScreenCaptureRequiredField;
            }
            set {
                this.AppProtectionScreenCaptureRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool AutomaticPowerOnForAssigned {
            get {
                return this.AutomaticPowerOnForAssignedField;
            }
            set {
                this.AutomaticPowerOnForAssignedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool AutomaticPowerOnForAssignedDuringPeak {
            get {
                return this.AutomaticPowerOnForAssignedDuringPeakField;
            }
            set {
                this.AutomaticPowerOnForAssignedDuringPeakField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool AutomaticRestartForUntaggedMachines {
            get {
                return this.AutomaticRestartForUntaggedMachinesField;
            }
            set {
                this.AutomaticRestartForUntaggedMachinesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool AutoscaleLogOffReminderEnabled {
            get {
                return this.AutoscaleLogOffReminderEnabledField;
            }
            set {
                this.AutoscaleLogOffReminderEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AutoscaleLogOffReminderIntervalSecondsOffPeak {
            get {
                return this.AutoscaleLogOffReminderIntervalSecondsOffPeakField;
            }
            set {
                this.AutoscaleLogOffReminderIntervalSecondsOffPeakField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AutoscaleLogOffReminderIntervalSecondsPeak {
            get {
                return this.AutoscaleLogOffReminderIntervalSecondsPeakField;
            }
            set {
                this.AutoscaleLogOffReminderIntervalSecondsPeakField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AutoscaleLogOffReminderMessage {
            get {
                return this.AutoscaleLogOffReminderMessageField;
            }
            set {
                this.AutoscaleLogOffReminderMessageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AutoscaleLogOffReminderTitle {
            get {
                return this.AutoscaleLogOffReminderTitleField;
            }
            set {
                this.AutoscaleLogOffReminderTitleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AutoscaleLogOffWarningMessage {
            get {
                return this.AutoscaleLogOffWarningMessageField;
            }
            set {
                this.AutoscaleLogOffWarningMessageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AutoscaleLogOffWarningTitle {
            get {
                return this.AutoscaleLogOffWarningTitleField;
            }
            set {
                this.AutoscaleLogOffWarningTitleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak {
            get {
                return this.AutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeakField;
            }
            set {
                this.AutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeakField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AutoscaleMaxSecondsBeforeForcedLogOffDuringPeak {
            get {
                return this.AutoscaleMaxSecondsBeforeForcedLogOffDuringPeakField;
            }
            set {
                this.AutoscaleMaxSecondsBeforeForcedLogOffDuringPeakField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool AutoscalingEnabled {
            get {
                return this.AutoscalingEnabledField;
            }
            set {
                this.AutoscalingEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ColorDepth ColorDepth {
            get {
                return this.ColorDepthField;
            }
            set {
                this.ColorDepthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] ConfigurationSlotUids {
            get {
                return this.ConfigurationSlotUidsField;
            }
            set {
                this.ConfigurationSlotUidsField = value;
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
        public string DesktopGroupName {
            get {
                return this.DesktopGroupNameField;
            }
            set {
                this.DesktopGroupNameField = value;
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
        public int DesktopsAvailable {
            get {
                return this.DesktopsAvailableField;
            }
            set {
                this.DesktopsAvailableField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsDisconnected {
            get {
                return this.DesktopsDisconnectedField;
            }
            set {
                this.DesktopsDisconnectedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsFaulted {
            get {
                return this.DesktopsFaultedField;
            }
            set {
                this.DesktopsFaultedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsInUse {
            get {
                return this.DesktopsInUseField;
            }
            set {
                this.DesktopsInUseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsNeverRegistered {
            get {
                return this.DesktopsNeverRegisteredField;
            }
            set {
                this.DesktopsNeverRegisteredField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsPreparing {
            get {
                return this.DesktopsPreparingField;
            }
            set {
                this.DesktopsPreparingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsUnregistered {
            get {
                return this.DesktopsUnregisteredField;
            }
            set {
                this.DesktopsUnregisteredField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DisconnectOffPeakIdleSessionAfterSeconds {
            get {
                return this.DisconnectOffPeakIdleSessionAfterSecondsField;
            }
            set {
                this.DisconnectOffPeakIdleSessionAfterSecondsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DisconnectPeakIdleSessionAfterSeconds {
            get {
                return this.DisconnectPeakIdleSessionAfterSecondsField;
            }
            set {
                this.DisconnectPeakIdleSessionAfterSecondsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int IconUid {
            get {
                return this.IconUidField;
            }
            set {
                this.IconUidField = value;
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
        public bool IsRemotePC {
            get {
                return this.IsRemotePCField;
            }
            set {
                this.IsRemotePCField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> IsUsedByGpo {
            get {
                return this.IsUsedByGpoField;
            }
            set {
                this.IsUsedByGpoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<LicenseModel> LicenseModel {
            get {
                return this.LicenseModelField;
            }
            set {
                this.LicenseModelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int LogoffOffPeakDisconnectedSessionAfterSeconds {
            get {
                return this.LogoffOffPeakDisconnectedSessionAfterSecondsField;
            }
            set {
                this.LogoffOffPeakDisconnectedSessionAfterSecondsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int LogoffPeakDisconnectedSessionAfterSeconds {
            get {
                return this.LogoffPeakDisconnectedSessionAfterSecondsField;
            }
            set {
                this.LogoffPeakDisconnectedSessionAfterSecondsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] MachineConfigurationNames {
            get {
                return this.MachineConfigurationNamesField;
            }
            set {
                this.MachineConfigurationNamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] MachineConfigurationUids {
            get {
                return this.MachineConfigurationUidsField;
            }
            set {
                this.MachineConfigurationUidsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal MachineCost {
            get {
                return this.MachineCostField;
            }
            set {
                this.MachineCostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<MachineLogOnType> MachineLogOnType {
            get {
                return this.MachineLogOnTypeField;
            }
            set {
                this.MachineLogOnTypeField = value;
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
        public FunctionalLevel MinimumFunctionalLevel {
            get {
                return this.MinimumFunctionalLevelField;
            }
            set {
                this.MinimumFunctionalLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int OffPeakBufferSizePercent {
            get {
                return this.OffPeakBufferSizePercentField;
            }
            set {
                this.OffPeakBufferSizePercentField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public SessionChangeHostingAction OffPeakDisconnectAction {
            get {
                return this.OffPeakDisconnectActionField;
            }
            set {
                this.OffPeakDisconnectActionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int OffPeakDisconnectTimeout {
            get {
                return this.OffPeakDisconnectTimeoutField;
            }
            set {
                this.OffPeakDisconnectTimeoutField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public SessionChangeHostingAction OffPeakExtendedDisconnectAction {
            get {
                return this.OffPeakExtendedDisconnectActionField;
            }
            set {
                this.OffPeakExtendedDisconnectActionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int OffPeakExtendedDisconnectTimeout {
            get {
                return this.OffPeakExtendedDisconnectTimeoutField;
            }
            set {
                this.OffPeakExtendedDisconnectTimeoutField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public SessionChangeHostingAction OffPeakLogOffAction {
            get {
                return this.OffPeakLogOffActionField;
            }
            set {
                this.OffPeakLogOffActionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int OffPeakLogOffTimeout {
            get {
                return this.OffPeakLogOffTimeoutField;
            }
            set {
                this.OffPeakLogOffTimeoutField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PeakAutoscaleAssignedPowerOnIdleAction {
            get {
                return this.PeakAutoscaleAssignedPowerOnIdleActionField;
            }
            set {
                this.PeakAutoscaleAssignedPowerOnIdleActionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PeakAutoscaleAssignedPowerOnIdleTimeout {
            get {
                return this.PeakAutoscaleAssignedPowerOnIdleTimeoutField;
            }
            set {
                this.PeakAutoscaleAssignedPowerOnIdleTimeoutField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PeakBufferSizePercent {
            get {
                return this.PeakBufferSizePercentField;
            }
            set {
                this.PeakBufferSizePercentField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public SessionChangeHostingAction PeakDisconnectAction {
            get {
                return this.PeakDisconnectActionField;
            }
            set {
                this.PeakDisconnectActionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PeakDisconnectTimeout {
            get {
                return this.PeakDisconnectTimeoutField;
            }
            set {
                this.PeakDisconnectTimeoutField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public SessionChangeHostingAction PeakExtendedDisconnectAction {
            get {
                return this.PeakExtendedDisconnectActionField;
            }
            set {
                this.PeakExtendedDisconnectActionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PeakExtendedDisconnectTimeout {
            get {
                return this.PeakExtendedDisconnectTimeoutField;
            }
            set {
                this.PeakExtendedDisconnectTimeoutField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public SessionChangeHostingAction PeakLogOffAction {
            get {
                return this.PeakLogOffActionField;
            }
            set {
                this.PeakLogOffActionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PeakLogOffTimeout {
            get {
                return this.PeakLogOffTimeoutField;
            }
            set {
                this.PeakLogOffTimeoutField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> PolicySetGuid {
            get {
                return this.PolicySetGuidField;
            }
            set {
                this.PolicySetGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PowerOffDelay {
            get {
                return this.PowerOffDelayField;
            }
            set {
                this.PowerOffDelayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ProductCode {
            get {
                return this.ProductCodeField;
            }
            set {
                this.ProductCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] ProtocolPriority {
            get {
                return this.ProtocolPriorityField;
            }
            set {
                this.ProtocolPriorityField = value;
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
        public string RequiredSleepCapability {
            get {
                return this.RequiredSleepCapabilityField;
            }
            set {
                this.RequiredSleepCapabilityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ResourceLeasingEnabled {
            get {
                return this.ResourceLeasingEnabledField;
            }
            set {
                this.ResourceLeasingEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int RestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak {
            get {
                return this.RestrictAutoscaleMinIdleUntaggedPercentDuringOffPeakField;
            }
            set {
                this.RestrictAutoscaleMinIdleUntaggedPercentDuringOffPeakField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int RestrictAutoscaleMinIdleUntaggedPercentDuringPeak {
            get {
                return this.RestrictAutoscaleMinIdleUntaggedPercentDuringPeakField;
            }
            set {
                this.RestrictAutoscaleMinIdleUntaggedPercentDuringPeakField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> RestrictAutoscaleTagUid {
            get {
                return this.RestrictAutoscaleTagUidField;
            }
            set {
                this.RestrictAutoscaleTagUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ReuseMachinesWithoutShutdownInOutage {
            get {
                return this.ReuseMachinesWithoutShutdownInOutageField;
            }
            set {
                this.ReuseMachinesWithoutShutdownInOutageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ScopeReference[] Scopes {
            get {
                return this.ScopesField;
            }
            set {
                this.ScopesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool SecureIcaRequired {
            get {
                return this.SecureIcaRequiredField;
            }
            set {
                this.SecureIcaRequiredField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public SessionSupport SessionSupport {
            get {
                return this.SessionSupportField;
            }
            set {
                this.SessionSupportField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int Sessions {
            get {
                return this.SessionsField;
            }
            set {
                this.SessionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.TimeSpan SettlementPeriodBeforeAutoShutdown {
            get {
                return this.SettlementPeriodBeforeAutoShutdownField;
            }
            set {
                this.SettlementPeriodBeforeAutoShutdownField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.TimeSpan SettlementPeriodBeforeUse {
            get {
                return this.SettlementPeriodBeforeUseField;
            }
            set {
                this.SettlementPeriodBeforeUseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ShutdownDesktopsAfterUse {
            get {
                return this.ShutdownDesktopsAfterUseField;
            }
            set {
                this.ShutdownDesktopsAfterUseField = value;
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
        public System.Nullable<System.Guid> TenantId {
            get {
                return this.TenantIdField;
            }
            set {
                this.TenantIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TimeZone {
            get {
                return this.TimeZoneField;
            }
            set {
                this.TimeZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TotalApplicationGroups {
            get {
                return this.TotalApplicationGroupsField;
            }
            set {
                this.TotalApplicationGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TotalApplications {
            get {
                return this.TotalApplicationsField;
            }
            set {
                this.TotalApplicationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TotalDesktops {
            get {
                return this.TotalDesktopsField;
            }
            set {
                this.TotalDesktopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool TurnOnAddedMachine {
            get {
                return this.TurnOnAddedMachineField;
            }
            set {
                this.TurnOnAddedMachineField = value;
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
        public System.Nullable<bool> UseVerticalScaling {
            get {
                return this.UseVerticalScalingField;
            }
            set {
                this.UseVerticalScalingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ZonePreference[] ZonePreferences {
            get {
                return this.ZonePreferencesField;
            }
            set {
                this.ZonePreferencesField = value;
            }
        }

        public DesktopGroup(string val) {
            this.Name = val;
            this.constructedByName = true;
        }

        public DesktopGroup(int val) {
            this.Uid = val;
        }

        public DesktopGroup(System.Management.Automation.PSObject obj) {
            foreach (System.Management.Automation.PSPropertyInfo pSProp in System.Linq.Enumerable.Where(obj.Properties, p => p.Name.Equals("Uid"))) {
                if (pSProp.TypeNameOfValue == "System.Int32") {
                    dynamic value = pSProp.Value;
                    if (value is System.Management.Automation.PSObject)
                    {
                        value = ((System.Management.Automation.PSObject)pSProp.Value).BaseObject;
                    }
                    this.Uid = value;
                }
                else {
                    throw new System.ArgumentException(Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "DesktopGroup");
                }
                return;
            }

            throw new System.ArgumentException(Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "DesktopGroup");
        }

        Obrotro.Broker.Admin.SDK.SdkObjectReference Obrotro.Broker.Admin.SDK.IReferenceableSdkObject.GenSdkObjectReference() {
            if (this.constructedByName) {
                return new SdkObjectReference { TypeName = "DesktopGroup", PropertyName = "Name", IsUniqueId = false, PropertyValue = this.Name };
            }
            return new SdkObjectReference { TypeName = "DesktopGroup", PropertyName = "Uid", IsUniqueId= true, PropertyValue = this.Uid };
        }
    }
}
