using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.Management.Automation;
namespace Obrotro.Broker.Admin.SDK
{
    [Serializable]
    [DataContract(Name = "ServiceConfigurationData", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    public class ServiceConfigurationData : IReferenceableSdkObject {
        
        [OptionalField()]
        private string SettingNameField;
        
        [OptionalField()]
        private string SettingValueField;

        [DataMember(EmitDefaultValue=false)]
        public string SettingName {
            get {
                return this.SettingNameField;
            }
            set {
                this.SettingNameField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string SettingValue {
            get {
                return this.SettingValueField;
            }
            set {
                this.SettingValueField = value;
            }
        }

        public ServiceConfigurationData(string val) {
            SettingName = val;
        }

        public ServiceConfigurationData(System.Management.Automation.PSObject obj) {
            var settingNameProperty = (from p in obj.Properties where p.Name.Equals("SettingName") select p).FirstOrDefault();
            if (settingNameProperty != null && settingNameProperty.TypeNameOfValue == "System.String") {
                Object settingNameValue = settingNameProperty.Value;
                if (settingNameValue is System.Management.Automation.PSObject) {
                    settingNameValue = (settingNameValue as System.Management.Automation.PSObject).BaseObject;
                }
                SettingName = (string)settingNameValue;
            } else {
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "ServiceConfigurationData");
            }
        }
        
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            return new SdkObjectReference() {
                    TypeName = "ServiceConfigurationData",
                    PropertyName = "SettingName",
                    IsUniqueId = true,
                    PropertyValue = SettingName
                };
        }
    }
}
