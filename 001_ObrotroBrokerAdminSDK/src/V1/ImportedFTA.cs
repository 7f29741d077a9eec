namespace Obrotro.Broker.Admin.SDK.V1 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportedFTA", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class ImportedFTA : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DesktopGroupUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditArgumentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditExecutableNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtensionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HandlerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpenArgumentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpenExecutableNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PerceivedTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrintToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UidField;
        
        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ContentType {
            get {
                return this.ContentTypeField;
            }
            set {
                this.ContentTypeField = value;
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
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Edit {
            get {
                return this.EditField;
            }
            set {
                this.EditField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string EditArguments {
            get {
                return this.EditArgumentsField;
            }
            set {
                this.EditArgumentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string EditExecutableName {
            get {
                return this.EditExecutableNameField;
            }
            set {
                this.EditExecutableNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ExtensionName {
            get {
                return this.ExtensionNameField;
            }
            set {
                this.ExtensionNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HandlerName {
            get {
                return this.HandlerNameField;
            }
            set {
                this.HandlerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Open {
            get {
                return this.OpenField;
            }
            set {
                this.OpenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OpenArguments {
            get {
                return this.OpenArgumentsField;
            }
            set {
                this.OpenArgumentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OpenExecutableName {
            get {
                return this.OpenExecutableNameField;
            }
            set {
                this.OpenExecutableNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PerceivedType {
            get {
                return this.PerceivedTypeField;
            }
            set {
                this.PerceivedTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Print {
            get {
                return this.PrintField;
            }
            set {
                this.PrintField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PrintTo {
            get {
                return this.PrintToField;
            }
            set {
                this.PrintToField = value;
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
    }
}
