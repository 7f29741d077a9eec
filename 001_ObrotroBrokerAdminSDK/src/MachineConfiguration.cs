namespace Obrotro.Broker.Admin.SDK {
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineConfiguration", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MachineConfiguration : IReferenceableSdkObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private int[] ApplicationUidsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ConfigurationSlotUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int[] DesktopGroupUidsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LeafNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private byte[] PolicyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int UidField;

        private bool constructedByName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] ApplicationUids {
            get {
                return this.ApplicationUidsField;
            }
            set {
                this.ApplicationUidsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int ConfigurationSlotUid {
            get {
                return this.ConfigurationSlotUidField;
            }
            set {
                this.ConfigurationSlotUidField = value;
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
        public int[] DesktopGroupUids {
            get {
                return this.DesktopGroupUidsField;
            }
            set {
                this.DesktopGroupUidsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LeafName {
            get {
                return this.LeafNameField;
            }
            set {
                this.LeafNameField = value;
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
        public byte[] Policy {
            get {
                return this.PolicyField;
            }
            set {
                this.PolicyField = value;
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

        public MachineConfiguration(string val) {
            this.Name = val;
            this.constructedByName = true;
        }

        public MachineConfiguration(int val) {
            this.Uid = val;
        }

        public MachineConfiguration(System.Management.Automation.PSObject obj) {
            foreach (System.Management.Automation.PSPropertyInfo propertyInfo in System.Linq.Enumerable.Where(obj.Properties, p => p.Name.Equals("Uid"))) {
                if (propertyInfo.TypeNameOfValue != "System.Int32") { throw new System.ArgumentException(Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "MachineConfiguration"); }
                var uidValue = propertyInfo.Value;
                if (uidValue is System.Management.Automation.PSObject) { uidValue = ((System.Management.Automation.PSObject)(propertyInfo.Value)).BaseObject; }
                this.Uid = (int)uidValue;
                return;
            }
            throw new System.ArgumentException(Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "MachineConfiguration");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            return this.constructedByName ? new SdkObjectReference { TypeName = "MachineConfiguration", PropertyName = "Name", IsUniqueId = false, PropertyValue = this.Name} : new SdkObjectReference { TypeName = "MachineConfiguration", PropertyName = "Uid", IsUniqueId = true, PropertyValue = this.Uid};
        }
    }
}
