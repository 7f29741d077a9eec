namespace Obrotro.Broker.Admin.SDK {
    using System.Linq;
    using System.Management.Automation;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HypervisorAlert", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class HypervisorAlert : IReferenceableSdkObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private string HostingServerNameField;

        [System.Runtime.Serialization.OptionalField()]
        private int HypervisorConnectionUidField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        [System.Runtime.Serialization.OptionalField()]
        private AlertMetric MetricField;

        [System.Runtime.Serialization.OptionalField()]
        private AlertSeverity SeverityField;

        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime TimeField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TriggerIntervalField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> TriggerLevelField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TriggerPeriodField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> TriggerValueField;

        [System.Runtime.Serialization.OptionalField()]
        private long UidField;
        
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
        public int HypervisorConnectionUid {
            get {
                return this.HypervisorConnectionUidField;
            }
            set {
                this.HypervisorConnectionUidField = value;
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
        public AlertMetric Metric {
            get {
                return this.MetricField;
            }
            set {
                this.MetricField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public AlertSeverity Severity {
            get {
                return this.SeverityField;
            }
            set {
                this.SeverityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime Time {
            get {
                return this.TimeField;
            }
            set {
                this.TimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.TimeSpan> TriggerInterval {
            get {
                return this.TriggerIntervalField;
            }
            set {
                this.TriggerIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<double> TriggerLevel {
            get {
                return this.TriggerLevelField;
            }
            set {
                this.TriggerLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.TimeSpan> TriggerPeriod {
            get {
                return this.TriggerPeriodField;
            }
            set {
                this.TriggerPeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<double> TriggerValue {
            get {
                return this.TriggerValueField;
            }
            set {
                this.TriggerValueField = value;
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

        public HypervisorAlert(long val) {
            this.Uid = val;
        }

        public HypervisorAlert(int val): this((long)val) {
        }

        public HypervisorAlert(System.Management.Automation.PSObject obj) {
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
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "HypervisorAlert");
            }
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "HypervisorAlert");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            return new SdkObjectReference() {
                TypeName = "HypervisorAlert",
                PropertyName = "Uid",
                IsUniqueId = true,
                PropertyValue = this.Uid,
            };
        }
    }
}
