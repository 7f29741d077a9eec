using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="GpoSetting", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class GpoSetting : object, IReferenceableSdkObject
    {
        
        [OptionalFieldAttribute()]
        private System.Guid PolicyGuidField;
        
        [OptionalFieldAttribute()]
        private System.Guid SettingGuidField;
        
        [OptionalFieldAttribute()]
        private string SettingNameField;
        
        [OptionalFieldAttribute()]
        private string SettingValueField;
        
        [OptionalFieldAttribute()]
        private bool UseDefaultField;
        
        private bool constructedByName;
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid PolicyGuid
        {
            get
            {
                return this.PolicyGuidField;
            }
            set
            {
                this.PolicyGuidField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid SettingGuid
        {
            get
            {
                return this.SettingGuidField;
            }
            set
            {
                this.SettingGuidField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string SettingName
        {
            get
            {
                return this.SettingNameField;
            }
            set
            {
                this.SettingNameField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string SettingValue
        {
            get
            {
                return this.SettingValueField;
            }
            set
            {
                this.SettingValueField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public bool UseDefault
        {
            get
            {
                return this.UseDefaultField;
            }
            set
            {
                this.UseDefaultField = value;
            }
        }
        
        public GpoSetting(string val)
        {
            this.SettingName = val;
            this.constructedByName = true;
        }
        
        public GpoSetting(System.Guid val)
        {
            this.SettingGuid = val;
        }

        public GpoSetting(PSObject obj)
        {
            foreach(PSPropertyInfo settingGuid in obj.Properties.Where(p => p.Name.Equals("SettingGuid")))
            {
                if (settingGuid.TypeNameOfValue == typeof(System.Guid).ToString()){
                                        
                    object value = settingGuid.Value;
                    if (value is PSObject){
                        value = ((PSObject)settingGuid.Value).BaseObject;
                    }

                    this.SettingGuid = (System.Guid)value;

                    return;
                }

                throw new ArgumentException(ErrorMessages.InvalidArgument, "GpoSetting");
            }

            throw new ArgumentException(ErrorMessages.InvalidArgument, "GpoSetting");
        }
        
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if(this.constructedByName)
            {
                return new SdkObjectReference{
                                                  TypeName = "GpoSetting", 
                                                  PropertyName = "SettingName",
                                                  IsUniqueId = false, 
                                                  PropertyValue = this.SettingName}; 
            }

            return new SdkObjectReference{
                                              TypeName = "GpoSetting", 
                                              PropertyName = "SettingGuid",
                                              IsUniqueId = true, 
                                              PropertyValue = this.SettingGuid}; 
        } 
    }
}
