namespace Obrotro.Broker.Admin.SDK
{    
    using  System;
    using  System.Linq;
    using  System.Management.Automation;
    using  System.CodeDom.Compiler;

    /// <summary>
    /// Description of ConfiguredFTA.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfiguredFTA", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ConfiguredFTA : IReferenceableSdkObject
    {
        [System.Runtime.Serialization.OptionalField]
        private int ApplicationUidField;
        
        [System.Runtime.Serialization.OptionalField]
        private string ContentTypeField;
        
        [System.Runtime.Serialization.OptionalField]
        private string ExtensionNameField;
        
        [System.Runtime.Serialization.OptionalField]
        private string HandlerDescriptionField;
        
        [System.Runtime.Serialization.OptionalField]
        private string HandlerNameField;
        
        [System.Runtime.Serialization.OptionalField]
        private string HandlerOpenArgumentsField;
        
        [System.Runtime.Serialization.OptionalField]
        private System.Guid UUIDField;
        
        [System.Runtime.Serialization.OptionalField]
        private int UidField;

        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public int ApplicationUid {
            get {
                return ApplicationUidField;
            }
            set {
                ApplicationUidField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string ContentType {
            get {
                return ContentTypeField;
            }
            set {
                ContentTypeField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string ExtensionName {
            get {
                return ExtensionNameField;
            }
            set {
                ExtensionNameField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string HandlerDescription {
            get {
                return HandlerDescriptionField;
            }
            set {
                HandlerDescriptionField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string HandlerName {
            get {
                return HandlerNameField;
            }
            set {
                HandlerNameField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string HandlerOpenArguments {
            get {
                return HandlerOpenArgumentsField;
            }
            set {
                HandlerOpenArgumentsField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public System.Guid UUID {
            get {
                return UUIDField;
            }
            set {
                UUIDField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public int Uid {
            get {
                return UidField;
            }
            set {
                UidField = value;
            }
        }
        
        public ConfiguredFTA(int val)
        {
            this.Uid = val;
        }
        
        public ConfiguredFTA(System.Management.Automation.PSObject obj)
        {
            foreach (PSPropertyInfo prop in obj.Properties.Where(p => p.Name.Equals("Uid")))
            {
                if (prop.TypeNameOfValue == "System.Int32")
                {
                    object val = prop.Value;
                    
                    if (val is PSObject)
                    {
                        val = ((PSObject)prop.Value).BaseObject;
                    }
                    this.Uid = (int)val;
                    return;
                }
                else throw new System.ArgumentException(ErrorMessages.InvalidArgument, "ConfiguredFTA");
            }
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "ConfiguredFTA");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            return new SdkObjectReference
            {
                TypeName = "ConfiguredFTA",
                PropertyName = "Uid",
                IsUniqueId = true,
                PropertyValue = this.Uid                
            };
        }
    }
}
