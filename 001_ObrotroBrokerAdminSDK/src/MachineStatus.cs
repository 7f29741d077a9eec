namespace Obrotro.Broker.Admin.SDK {
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MachineStatus : IReferenceableSdkObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private int CatalogUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CurrentSessionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> DesktopGroupUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime DoNotShutdownBeforeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DrainingUntilRebootField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DrainingUntilShutdownField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> EffectiveLoadIndexField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int FreeSessionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HasPendingPowerActionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HasRegisteredInPeakTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HasRegisteredSinceOutageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HypervisorInMaintenanceModeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IdlePoolStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IdleTimeBeforeUsageSecsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ImageOutOfDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool InMaintenanceModeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime LastIdlePeriodStartTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> LastPowerManagementActionUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime LastPowerOnTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime LastShutdownTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime LastUserDrivenResetTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LaunchReadinessField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> LogonsInProgressField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MachineFaultStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool NeedsStartField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NeedsStartReasonField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int PendingSessionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> PowerManagementActionUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PowerOffExpectedSoonAfterField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PowerSinBinReleaseTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PowerStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> RebootCycleUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SessionSupportField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> SinBinReleaseTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] TagUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.Guid> TenantIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int UidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UsageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> UseVerticalScalingField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UseVerticalScalingForRdsLaunchesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> UserForcedLogOffGracePeriodExpiryTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WillShutdownAfterUseField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WillShutdownAfterUseReasonField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WindowsConnectionSettingField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WorkerStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ZoneHealthyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid ZoneUidField;

        private bool constructedByName;
        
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
        public int CurrentSessions {
            get {
                return this.CurrentSessionsField;
            }
            set {
                this.CurrentSessionsField = value;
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
        public System.DateTime DoNotShutdownBefore {
            get {
                return this.DoNotShutdownBeforeField;
            }
            set {
                this.DoNotShutdownBeforeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool DrainingUntilReboot {
            get {
                return this.DrainingUntilRebootField;
            }
            set {
                this.DrainingUntilRebootField = value;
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
        public System.Nullable<int> EffectiveLoadIndex {
            get {
                return this.EffectiveLoadIndexField;
            }
            set {
                this.EffectiveLoadIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int FreeSessions {
            get {
                return this.FreeSessionsField;
            }
            set {
                this.FreeSessionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool HasPendingPowerActions {
            get {
                return this.HasPendingPowerActionsField;
            }
            set {
                this.HasPendingPowerActionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool HasRegisteredInPeakTime {
            get {
                return this.HasRegisteredInPeakTimeField;
            }
            set {
                this.HasRegisteredInPeakTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool HasRegisteredSinceOutage {
            get {
                return this.HasRegisteredSinceOutageField;
            }
            set {
                this.HasRegisteredSinceOutageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool HypervisorInMaintenanceMode {
            get {
                return this.HypervisorInMaintenanceModeField;
            }
            set {
                this.HypervisorInMaintenanceModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string IdlePoolStatus {
            get {
                return this.IdlePoolStatusField;
            }
            set {
                this.IdlePoolStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> IdleTimeBeforeUsageSecs {
            get {
                return this.IdleTimeBeforeUsageSecsField;
            }
            set {
                this.IdleTimeBeforeUsageSecsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ImageOutOfDate {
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
        public System.DateTime LastIdlePeriodStartTime {
            get {
                return this.LastIdlePeriodStartTimeField;
            }
            set {
                this.LastIdlePeriodStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<long> LastPowerManagementActionUid {
            get {
                return this.LastPowerManagementActionUidField;
            }
            set {
                this.LastPowerManagementActionUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime LastPowerOnTime {
            get {
                return this.LastPowerOnTimeField;
            }
            set {
                this.LastPowerOnTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime LastShutdownTime {
            get {
                return this.LastShutdownTimeField;
            }
            set {
                this.LastShutdownTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime LastUserDrivenResetTime {
            get {
                return this.LastUserDrivenResetTimeField;
            }
            set {
                this.LastUserDrivenResetTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LaunchReadiness {
            get {
                return this.LaunchReadinessField;
            }
            set {
                this.LaunchReadinessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> LogonsInProgress {
            get {
                return this.LogonsInProgressField;
            }
            set {
                this.LogonsInProgressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineFaultState {
            get {
                return this.MachineFaultStateField;
            }
            set {
                this.MachineFaultStateField = value;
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
        public bool NeedsStart {
            get {
                return this.NeedsStartField;
            }
            set {
                this.NeedsStartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NeedsStartReason {
            get {
                return this.NeedsStartReasonField;
            }
            set {
                this.NeedsStartReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PendingSessions {
            get {
                return this.PendingSessionsField;
            }
            set {
                this.PendingSessionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<long> PowerManagementActionUid {
            get {
                return this.PowerManagementActionUidField;
            }
            set {
                this.PowerManagementActionUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> PowerOffExpectedSoonAfter {
            get {
                return this.PowerOffExpectedSoonAfterField;
            }
            set {
                this.PowerOffExpectedSoonAfterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> PowerSinBinReleaseTime {
            get {
                return this.PowerSinBinReleaseTimeField;
            }
            set {
                this.PowerSinBinReleaseTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PowerState {
            get {
                return this.PowerStateField;
            }
            set {
                this.PowerStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<long> RebootCycleUid {
            get {
                return this.RebootCycleUidField;
            }
            set {
                this.RebootCycleUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionSupport {
            get {
                return this.SessionSupportField;
            }
            set {
                this.SessionSupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Sid {
            get {
                return this.SidField;
            }
            set {
                this.SidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> SinBinReleaseTime {
            get {
                return this.SinBinReleaseTimeField;
            }
            set {
                this.SinBinReleaseTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] TagUid {
            get {
                return this.TagUidField;
            }
            set {
                this.TagUidField = value;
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
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Usage {
            get {
                return this.UsageField;
            }
            set {
                this.UsageField = value;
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
        public bool UseVerticalScalingForRdsLaunches {
            get {
                return this.UseVerticalScalingForRdsLaunchesField;
            }
            set {
                this.UseVerticalScalingForRdsLaunchesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> UserForcedLogOffGracePeriodExpiryTime {
            get {
                return this.UserForcedLogOffGracePeriodExpiryTimeField;
            }
            set {
                this.UserForcedLogOffGracePeriodExpiryTimeField = value;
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
        public string WillShutdownAfterUseReason {
            get {
                return this.WillShutdownAfterUseReasonField;
            }
            set {
                this.WillShutdownAfterUseReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string WindowsConnectionSetting {
            get {
                return this.WindowsConnectionSettingField;
            }
            set {
                this.WindowsConnectionSettingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string WorkerState {
            get {
                return this.WorkerStateField;
            }
            set {
                this.WorkerStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ZoneHealthy {
            get {
                return this.ZoneHealthyField;
            }
            set {
                this.ZoneHealthyField = value;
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

        public MachineStatus(string val) {
            this.MachineName = val;
            this.constructedByName = true;
        }

        public MachineStatus(int val) {
            this.Uid = val;
        }

        public MachineStatus(System.Management.Automation.PSObject obj) {
            foreach (System.Management.Automation.PSPropertyInfo propertyInfo in System.Linq.Enumerable.Where(obj.Properties, p => p.Name.Equals("Uid"))) {
                if (propertyInfo.TypeNameOfValue != "System.Int32") { throw new System.ArgumentException(Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "MachineStatus"); }
                var uidValue = propertyInfo.Value;
                if (uidValue is System.Management.Automation.PSObject) { uidValue = ((System.Management.Automation.PSObject)(propertyInfo.Value)).BaseObject; }
                this.Uid = (int)uidValue;
                return;
            }
            throw new System.ArgumentException(Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "MachineStatus");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            return this.constructedByName ? new SdkObjectReference { TypeName = "MachineStatus", PropertyName = "MachineName", IsUniqueId = false, PropertyValue = this.MachineName} : new SdkObjectReference { TypeName = "MachineStatus", PropertyName = "Uid", IsUniqueId = true, PropertyValue = this.Uid};
        }
    }
}
