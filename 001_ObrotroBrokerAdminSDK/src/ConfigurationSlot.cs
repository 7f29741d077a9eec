namespace Obrotro.Broker.Admin.SDK
{    
    using  System;
    using  System.Linq;
    using  System.Management.Automation;
    using  System.CodeDom.Compiler;
    using  System.Collections.Generic;

    /// <summary>
    /// Description of ConfigurationSlot.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigurationSlot", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ConfigurationSlot : IReferenceableSdkObject
    {
        [System.Runtime.Serialization.OptionalField]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        [System.Runtime.Serialization.OptionalField]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalField]
        private string SettingsGroupField;
        
        [System.Runtime.Serialization.OptionalField]
        private int UidField;

        private bool constructedByName = false;

        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string Description {
            get {
                return DescriptionField;
            }
            set {
                DescriptionField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return MetadataMapField;
            }
            set {
                MetadataMapField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string Name {
            get {
                return NameField;
            }
            set {
                NameField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string SettingsGroup {
            get {
                return SettingsGroupField;
            }
            set {
                SettingsGroupField = value;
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
        
        public ConfigurationSlot(string val)
        {
            this.Name = val;
            constructedByName = true;
        }
        
        public ConfigurationSlot(int val)
        {
            this.Uid = val;
        }
        
        public ConfigurationSlot(System.Management.Automation.PSObject obj)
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
                else throw new System.ArgumentException(ErrorMessages.InvalidArgument, "ConfigurationSlot");
            }
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "ConfigurationSlot");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (this.constructedByName)
            {
                return new SdkObjectReference
                {
                    TypeName = "ConfigurationSlot",
                    PropertyName = "Name",
                    IsUniqueId = false,
                    PropertyValue = this.Name                
                };
            
            }
            
            return new SdkObjectReference
            {
                TypeName = "ConfigurationSlot",
                PropertyName = "Uid",
                IsUniqueId = true,
                PropertyValue = this.Uid                
            };
        }
    }
}
