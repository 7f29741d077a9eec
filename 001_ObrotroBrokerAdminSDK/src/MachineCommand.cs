namespace Obrotro.Broker.Admin.SDK {
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineCommand", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MachineCommand : IReferenceableSdkObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private string CategoryField;
        
        [System.Runtime.Serialization.OptionalField()]
        private byte[] CommandDataField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CommandNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> CompletionTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] DesktopGroupNamesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MachineUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime RequestTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan SendDeadlineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> SendDeadlineTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<Obrotro.Broker.Admin.SDK.MachineCommandTrigger> SendTriggerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> SessionUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Obrotro.Broker.Admin.SDK.MachineCommandState StateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SynchronousField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long UidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UserField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                this.CategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public byte[] CommandData {
            get {
                return this.CommandDataField;
            }
            set {
                this.CommandDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CommandName {
            get {
                return this.CommandNameField;
            }
            set {
                this.CommandNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> CompletionTime {
            get {
                return this.CompletionTimeField;
            }
            set {
                this.CompletionTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] DesktopGroupNames {
            get {
                return this.DesktopGroupNamesField;
            }
            set {
                this.DesktopGroupNamesField = value;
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
        public System.Nullable<int> MachineUid {
            get {
                return this.MachineUidField;
            }
            set {
                this.MachineUidField = value;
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
        public System.DateTime RequestTime {
            get {
                return this.RequestTimeField;
            }
            set {
                this.RequestTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.TimeSpan SendDeadline {
            get {
                return this.SendDeadlineField;
            }
            set {
                this.SendDeadlineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> SendDeadlineTime {
            get {
                return this.SendDeadlineTimeField;
            }
            set {
                this.SendDeadlineTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Broker.Admin.SDK.MachineCommandTrigger> SendTrigger {
            get {
                return this.SendTriggerField;
            }
            set {
                this.SendTriggerField = value;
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
        public Obrotro.Broker.Admin.SDK.MachineCommandState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool Synchronous {
            get {
                return this.SynchronousField;
            }
            set {
                this.SynchronousField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }

        public MachineCommand(long val) {
            this.Uid = val;
        }

        public MachineCommand(int val) : this(((long)(val))){
        }

        public MachineCommand(System.Management.Automation.PSObject obj) {
            foreach (System.Management.Automation.PSPropertyInfo propertyInfo in System.Linq.Enumerable.Where(obj.Properties, p => p.Name.Equals("Uid"))) {
                if (propertyInfo.TypeNameOfValue != "System.Int64") { throw new System.ArgumentException(Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "MachineCommand"); }
                var uidValue = propertyInfo.Value;
                if (uidValue is System.Management.Automation.PSObject) { uidValue = ((System.Management.Automation.PSObject)(propertyInfo.Value)).BaseObject; }
                this.Uid = (long)uidValue;
                return;
            }
            throw new System.ArgumentException(Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "MachineCommand");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            return new SdkObjectReference { TypeName = "MachineCommand", PropertyName = "Uid", IsUniqueId = true, PropertyValue = this.Uid};
        }
    }
}
