namespace Obrotro.Broker.Admin.SDK {
    using System.Linq;
    using System.Management.Automation;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HypervisorConnection", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class HypervisorConnection : IReferenceableSdkObject {

        [System.Runtime.Serialization.OptionalField()]
        private string[] CapabilitiesField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> ExplicitPreferredControllerField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> ExtraSpinUpTimeSecsField;

        [System.Runtime.Serialization.OptionalField()]
        private string FaultReasonField;

        [System.Runtime.Serialization.OptionalField()]
        private string FaultStateField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> FaultStateDurationField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Guid HypHypervisorConnectionUidField;

        [System.Runtime.Serialization.OptionalField()]
        private string HypHypervisorTypeField;

        [System.Runtime.Serialization.OptionalField()]
        private string[] HypervisorCapabilitiesField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsReadyField;

        [System.Runtime.Serialization.OptionalField()]
        private int MachineCountField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MaxAbsoluteActiveActionsField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MaxAbsoluteNewActionsPerMinuteField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MaxAbsolutePvdPowerActionsField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MaxPercentageActiveActionsField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MaxPvdPowerActionsPercentageOfDesktopsField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        [System.Runtime.Serialization.OptionalField()]
        private string NameField;

        [System.Runtime.Serialization.OptionalField()]
        private string PreferredControllerField;

        [System.Runtime.Serialization.OptionalField()]
        private HypervisorConnectionState StateField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> TimeFaultStateEnteredField;

        [System.Runtime.Serialization.OptionalField()]
        private int UidField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.Guid> ZoneExternalUidField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> ZoneHealthyField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.Guid> ZoneUidField;

        private bool constructedByName;
        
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
        public System.Nullable<bool> ExplicitPreferredController {
            get {
                return this.ExplicitPreferredControllerField;
            }
            set {
                this.ExplicitPreferredControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> ExtraSpinUpTimeSecs {
            get {
                return this.ExtraSpinUpTimeSecsField;
            }
            set {
                this.ExtraSpinUpTimeSecsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string FaultReason {
            get {
                return this.FaultReasonField;
            }
            set {
                this.FaultReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string FaultState {
            get {
                return this.FaultStateField;
            }
            set {
                this.FaultStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.TimeSpan> FaultStateDuration {
            get {
                return this.FaultStateDurationField;
            }
            set {
                this.FaultStateDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid HypHypervisorConnectionUid {
            get {
                return this.HypHypervisorConnectionUidField;
            }
            set {
                this.HypHypervisorConnectionUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HypHypervisorType {
            get {
                return this.HypHypervisorTypeField;
            }
            set {
                this.HypHypervisorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] HypervisorCapabilities {
            get {
                return this.HypervisorCapabilitiesField;
            }
            set {
                this.HypervisorCapabilitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsReady {
            get {
                return this.IsReadyField;
            }
            set {
                this.IsReadyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MachineCount {
            get {
                return this.MachineCountField;
            }
            set {
                this.MachineCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> MaxAbsoluteActiveActions {
            get {
                return this.MaxAbsoluteActiveActionsField;
            }
            set {
                this.MaxAbsoluteActiveActionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> MaxAbsoluteNewActionsPerMinute {
            get {
                return this.MaxAbsoluteNewActionsPerMinuteField;
            }
            set {
                this.MaxAbsoluteNewActionsPerMinuteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> MaxAbsolutePvdPowerActions {
            get {
                return this.MaxAbsolutePvdPowerActionsField;
            }
            set {
                this.MaxAbsolutePvdPowerActionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> MaxPercentageActiveActions {
            get {
                return this.MaxPercentageActiveActionsField;
            }
            set {
                this.MaxPercentageActiveActionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> MaxPvdPowerActionsPercentageOfDesktops {
            get {
                return this.MaxPvdPowerActionsPercentageOfDesktopsField;
            }
            set {
                this.MaxPvdPowerActionsPercentageOfDesktopsField = value;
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PreferredController {
            get {
                return this.PreferredControllerField;
            }
            set {
                this.PreferredControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public HypervisorConnectionState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> TimeFaultStateEntered {
            get {
                return this.TimeFaultStateEnteredField;
            }
            set {
                this.TimeFaultStateEnteredField = value;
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
        public System.Nullable<System.Guid> ZoneExternalUid {
            get {
                return this.ZoneExternalUidField;
            }
            set {
                this.ZoneExternalUidField = value;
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
        public System.Nullable<System.Guid> ZoneUid {
            get {
                return this.ZoneUidField;
            }
            set {
                this.ZoneUidField = value;
            }
        }

        public HypervisorConnection(string val) {
            this.Name = val;
            this.constructedByName = true;
        }

        public HypervisorConnection(int val) {
            this.Uid = val;
        }

        public HypervisorConnection(System.Management.Automation.PSObject obj) {
            var properties = obj.Properties.Where((PSPropertyInfo p) => p.Name.Equals("Uid"));
            foreach (var prop in properties) {
                if (prop.TypeNameOfValue == "System.Int32")
                {
                    var property = prop.Value;
	                if (property is PSObject)
	                {
	                    property = ((PSObject)prop.Value).BaseObject;
	                }
	                Uid = (System.Int32) property;
	                return;
                }
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "HypervisorConnection");
            }
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "HypervisorConnection");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            if (this.constructedByName) {
                return new SdkObjectReference() {
                    TypeName = "HypervisorConnection",
                    PropertyName = "Name",
                    IsUniqueId = false,
                    PropertyValue = this.Name,
                };
            } else {
                return new SdkObjectReference() {
                    TypeName = "HypervisorConnection",
                    PropertyName = "Uid",
                    IsUniqueId = true,
                    PropertyValue = this.Uid,
                };
            }
        }
    }
}
