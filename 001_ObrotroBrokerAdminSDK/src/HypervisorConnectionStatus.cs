namespace Obrotro.Broker.Admin.SDK {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HypervisorConnectionStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class HypervisorConnectionStatus {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> CredentialsValidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> HclCurrentlyConnectedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.Guid> HypervisorConnectionGuidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int HypervisorConnectionUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HypervisorTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.Guid> HypervisorZoneField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> InMaintenanceModeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> InProgressActionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastActionCompletedTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastActionFailedTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastActionStartTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastMachineManagerCreationTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastPowerStateUpdateEventTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastPowerStateUpdateTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastSiteServiceStartTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastToolStateUpdateEventTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastToolStateUpdateTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> NextPendingActionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PendingActionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> TotalMachineManagersCreatedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> TotalMachineManagersFailedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> TotalMachinesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> ZoneHealthyField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> CredentialsValid {
            get {
                return this.CredentialsValidField;
            }
            set {
                this.CredentialsValidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> HclCurrentlyConnected {
            get {
                return this.HclCurrentlyConnectedField;
            }
            set {
                this.HclCurrentlyConnectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> HypervisorConnectionGuid {
            get {
                return this.HypervisorConnectionGuidField;
            }
            set {
                this.HypervisorConnectionGuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int HypervisorConnectionUid {
            get {
                return this.HypervisorConnectionUidField;
            }
            set {
                this.HypervisorConnectionUidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HypervisorType {
            get {
                return this.HypervisorTypeField;
            }
            set {
                this.HypervisorTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> HypervisorZone {
            get {
                return this.HypervisorZoneField;
            }
            set {
                this.HypervisorZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> InMaintenanceMode {
            get {
                return this.InMaintenanceModeField;
            }
            set {
                this.InMaintenanceModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> InProgressActions {
            get {
                return this.InProgressActionsField;
            }
            set {
                this.InProgressActionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastActionCompletedTime {
            get {
                return this.LastActionCompletedTimeField;
            }
            set {
                this.LastActionCompletedTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastActionFailedTime {
            get {
                return this.LastActionFailedTimeField;
            }
            set {
                this.LastActionFailedTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastActionStartTime {
            get {
                return this.LastActionStartTimeField;
            }
            set {
                this.LastActionStartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastMachineManagerCreationTime {
            get {
                return this.LastMachineManagerCreationTimeField;
            }
            set {
                this.LastMachineManagerCreationTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastPowerStateUpdateEventTime {
            get {
                return this.LastPowerStateUpdateEventTimeField;
            }
            set {
                this.LastPowerStateUpdateEventTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastPowerStateUpdateTime {
            get {
                return this.LastPowerStateUpdateTimeField;
            }
            set {
                this.LastPowerStateUpdateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastSiteServiceStartTime {
            get {
                return this.LastSiteServiceStartTimeField;
            }
            set {
                this.LastSiteServiceStartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastToolStateUpdateEventTime {
            get {
                return this.LastToolStateUpdateEventTimeField;
            }
            set {
                this.LastToolStateUpdateEventTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastToolStateUpdateTime {
            get {
                return this.LastToolStateUpdateTimeField;
            }
            set {
                this.LastToolStateUpdateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<long> NextPendingAction {
            get {
                return this.NextPendingActionField;
            }
            set {
                this.NextPendingActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> PendingActions {
            get {
                return this.PendingActionsField;
            }
            set {
                this.PendingActionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> TotalMachineManagersCreated {
            get {
                return this.TotalMachineManagersCreatedField;
            }
            set {
                this.TotalMachineManagersCreatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> TotalMachineManagersFailed {
            get {
                return this.TotalMachineManagersFailedField;
            }
            set {
                this.TotalMachineManagersFailedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> TotalMachines {
            get {
                return this.TotalMachinesField;
            }
            set {
                this.TotalMachinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> ZoneHealthy {
            get {
                return this.ZoneHealthyField;
            }
            set {
                this.ZoneHealthyField = value;
            }
        }
    }
}
