namespace Obrotro.Broker.Admin.SDK.V1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserDesktopAppAssignment", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class UserDesktopAppAssignment : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountSIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ApplicationUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PrivateAppDesktopUidField;
        
        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AccountSID {
            get {
                return this.AccountSIDField;
            }
            set {
                this.AccountSIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int ApplicationUid {
            get {
                return this.ApplicationUidField;
            }
            set {
                this.ApplicationUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PrivateAppDesktopUid {
            get {
                return this.PrivateAppDesktopUidField;
            }
            set {
                this.PrivateAppDesktopUidField = value;
            }
        }
    }
}
