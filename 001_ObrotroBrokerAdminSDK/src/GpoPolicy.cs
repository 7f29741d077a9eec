using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="GpoPolicy", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class GpoPolicy : object, IReferenceableSdkObject
    {
        
        [OptionalFieldAttribute()]
        private string DescriptionField;
        
        [OptionalFieldAttribute()]
        private bool IsEnabledField;
        
        [OptionalFieldAttribute()]
        private string NameField;
        
        [OptionalFieldAttribute()]
        private System.Guid PolicyGuidField;
        
        [OptionalFieldAttribute()]
        private System.Guid PolicySetGuidField;
        
        [OptionalFieldAttribute()]
        private int PriorityField;
        
        private bool constructedByName;
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsEnabled
        {
            get
            {
                return this.IsEnabledField;
            }
            set
            {
                this.IsEnabledField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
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
        public System.Guid PolicySetGuid
        {
            get
            {
                return this.PolicySetGuidField;
            }
            set
            {
                this.PolicySetGuidField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public int Priority
        {
            get
            {
                return this.PriorityField;
            }
            set
            {
                this.PriorityField = value;
            }
        }
        
        public GpoPolicy(string val)
        {
            this.Name = val;
            this.constructedByName = true;
        }
        
        public GpoPolicy(System.Guid val)
        {
            this.PolicyGuid = val;
        }

        public GpoPolicy(PSObject obj)
        {
            foreach(PSPropertyInfo policyGuid in obj.Properties.Where(p => p.Name.Equals("PolicyGuid")))
            {
                if (policyGuid.TypeNameOfValue == typeof(System.Guid).ToString()){
                                        
                    object value = policyGuid.Value;
                    if (value is PSObject){
                        value = ((PSObject)policyGuid.Value).BaseObject;
                    }

                    this.PolicyGuid = (System.Guid)value;

                    return;
                }

                throw new ArgumentException(ErrorMessages.InvalidArgument, "GpoPolicy");
            }

            throw new ArgumentException(ErrorMessages.InvalidArgument, "GpoPolicy");
        }
        
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if(this.constructedByName)
            {
                return new SdkObjectReference{
                                                  TypeName = "GpoPolicy", 
                                                  PropertyName = "Name",
                                                  IsUniqueId = false, 
                                                  PropertyValue = this.Name}; 
            }

            return new SdkObjectReference{
                                              TypeName = "GpoPolicy", 
                                              PropertyName = "PolicyGuid",
                                              IsUniqueId = true, 
                                              PropertyValue = this.PolicyGuid}; 
        } 
    }
}
