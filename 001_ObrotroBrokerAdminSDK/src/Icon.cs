namespace Obrotro.Broker.Admin.SDK {
    using System.Linq;
    using System.Management.Automation;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Icon", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Icon : IReferenceableSdkObject {

        [System.Runtime.Serialization.OptionalField()]
        private string EncodedIconDataField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        [System.Runtime.Serialization.OptionalField()]
        private int UidField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string EncodedIconData {
            get {
                return this.EncodedIconDataField;
            }
            set {
                this.EncodedIconDataField = value;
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
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }

        public Icon(int val) {
            this.Uid = val;
        }

        public Icon(System.Management.Automation.PSObject obj) {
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
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "Icon");
            }
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "Icon");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            return new SdkObjectReference() {
                TypeName = "Icon",
                PropertyName = "Uid",
                IsUniqueId = true,
                PropertyValue = this.Uid,
            };
        }
    }
}
