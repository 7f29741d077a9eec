namespace Obrotro.Broker.Admin.SDK.V1 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Catalog", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class Catalog : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] AdministratorNamesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AllocationType AllocationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AssignedCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AvailableAssignedCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AvailableCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AvailableUnassignedCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CatalogKind CatalogKindField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MachinesArePhysicalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PvsAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PvsDomainField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] PvsForVMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UnassignedCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UsedCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> UuidField;
        
        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AdministratorNames {
            get {
                return this.AdministratorNamesField;
            }
            set {
                this.AdministratorNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public AllocationType AllocationType {
            get {
                return this.AllocationTypeField;
            }
            set {
                this.AllocationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AssignedCount {
            get {
                return this.AssignedCountField;
            }
            set {
                this.AssignedCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AvailableAssignedCount {
            get {
                return this.AvailableAssignedCountField;
            }
            set {
                this.AvailableAssignedCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AvailableCount {
            get {
                return this.AvailableCountField;
            }
            set {
                this.AvailableCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AvailableUnassignedCount {
            get {
                return this.AvailableUnassignedCountField;
            }
            set {
                this.AvailableUnassignedCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public CatalogKind CatalogKind {
            get {
                return this.CatalogKindField;
            }
            set {
                this.CatalogKindField = value;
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
        public System.Nullable<bool> MachinesArePhysical {
            get {
                return this.MachinesArePhysicalField;
            }
            set {
                this.MachinesArePhysicalField = value;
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
        public string PvsAddress {
            get {
                return this.PvsAddressField;
            }
            set {
                this.PvsAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PvsDomain {
            get {
                return this.PvsDomainField;
            }
            set {
                this.PvsDomainField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] PvsForVM {
            get {
                return this.PvsForVMField;
            }
            set {
                this.PvsForVMField = value;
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
        public int UnassignedCount {
            get {
                return this.UnassignedCountField;
            }
            set {
                this.UnassignedCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int UsedCount {
            get {
                return this.UsedCountField;
            }
            set {
                this.UsedCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> Uuid {
            get {
                return this.UuidField;
            }
            set {
                this.UuidField = value;
            }
        }
    }
}
