namespace Obrotro.Broker.Admin.SDK {
    using System.Linq;
    using System.Management.Automation;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HostingPowerAction", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class HostingPowerAction : IReferenceableSdkObject {

        [System.Runtime.Serialization.OptionalField()]
        private PowerManagementAction ActionField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> ActionCompletionTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> ActionStartTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private int ActualPriorityField;

        [System.Runtime.Serialization.OptionalField()]
        private int BasePriorityField;

        [System.Runtime.Serialization.OptionalField()]
        private string DNSNameField;

        [System.Runtime.Serialization.OptionalField()]
        private string FailureReasonField;

        [System.Runtime.Serialization.OptionalField()]
        private string HostedMachineIdField;

        [System.Runtime.Serialization.OptionalField()]
        private string HostedMachineNameField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Guid HypHypervisorConnectionUidField;

        [System.Runtime.Serialization.OptionalField()]
        private int HypervisorConnectionUidField;

        [System.Runtime.Serialization.OptionalField()]
        private string MachineNameField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        [System.Runtime.Serialization.OptionalField()]
        private PowerActionPriority OriginField;

        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime RequestTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private string SidField;

        [System.Runtime.Serialization.OptionalField()]
        private PowerActionState StateField;

        [System.Runtime.Serialization.OptionalField()]
        private long UidField;

        private bool constructedByName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public PowerManagementAction Action {
            get {
                return this.ActionField;
            }
            set {
                this.ActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> ActionCompletionTime {
            get {
                return this.ActionCompletionTimeField;
            }
            set {
                this.ActionCompletionTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> ActionStartTime {
            get {
                return this.ActionStartTimeField;
            }
            set {
                this.ActionStartTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int ActualPriority {
            get {
                return this.ActualPriorityField;
            }
            set {
                this.ActualPriorityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int BasePriority {
            get {
                return this.BasePriorityField;
            }
            set {
                this.BasePriorityField = value;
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
        public string FailureReason {
            get {
                return this.FailureReasonField;
            }
            set {
                this.FailureReasonField = value;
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
        public System.Guid HypHypervisorConnectionUid {
            get {
                return this.HypHypervisorConnectionUidField;
            }
            set {
                this.HypHypervisorConnectionUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int HypervisorConnectionUid {
            get {
                return this.HypervisorConnectionUidField;
            }
            set {
                this.HypervisorConnectionUidField = value;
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
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public PowerActionPriority Origin {
            get {
                return this.OriginField;
            }
            set {
                this.OriginField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime RequestTime {
            get {
                return this.RequestTimeField;
            }
            set {
                this.RequestTimeField = value;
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
        public PowerActionState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public long Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }

        public HostingPowerAction(string val) {
            this.MachineName = val;
            this.constructedByName = true;
        }

        public HostingPowerAction(long val) {
            this.Uid = val;
        }

        public HostingPowerAction(int val): this((long)val) {
        }

        public HostingPowerAction(System.Management.Automation.PSObject obj) {
            var properties = obj.Properties.Where((PSPropertyInfo p) => p.Name.Equals("Uid"));
            foreach (var prop in properties) {
                if (prop.TypeNameOfValue == "System.Int64")
                {
                    var property = prop.Value;
	                if (property is PSObject)
	                {
	                    property = ((PSObject)prop.Value).BaseObject;
	                }
	                Uid = (System.Int64) property;
	                return;
                }
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "HostingPowerAction");
            }
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "HostingPowerAction");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            if (this.constructedByName) {
                return new SdkObjectReference() {
                    TypeName = "HostingPowerAction",
                    PropertyName = "MachineName",
                    IsUniqueId = false,
                    PropertyValue = this.MachineName,
                };
            } else {
                return new SdkObjectReference() {
                    TypeName = "HostingPowerAction",
                    PropertyName = "Uid",
                    IsUniqueId = true,
                    PropertyValue = this.Uid,
                };
            }
        }
    }
}
