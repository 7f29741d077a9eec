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
    [DataContractAttribute(Name="GpoPolicySet", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class GpoPolicySet : object, IReferenceableSdkObject
    {
        
        [OptionalFieldAttribute()]
        private string DescriptionField;
        
        [OptionalFieldAttribute()]
        private bool IsAssignedField;
        
        [OptionalFieldAttribute()]
        private string LastErrorField;
        
        [OptionalFieldAttribute()]
        private string NameField;
        
        [OptionalFieldAttribute()]
        private int PolicyCountField;
        
        [OptionalFieldAttribute()]
        private System.Guid PolicySetGuidField;
        
        [OptionalFieldAttribute()]
        private string PolicySetTypeField;
        
        [OptionalFieldAttribute()]
        private ScopeReference[] ScopesField;
        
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
        public bool IsAssigned
        {
            get
            {
                return this.IsAssignedField;
            }
            set
            {
                this.IsAssignedField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string LastError
        {
            get
            {
                return this.LastErrorField;
            }
            set
            {
                this.LastErrorField = value;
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
        public int PolicyCount
        {
            get
            {
                return this.PolicyCountField;
            }
            set
            {
                this.PolicyCountField = value;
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
        public string PolicySetType
        {
            get
            {
                return this.PolicySetTypeField;
            }
            set
            {
                this.PolicySetTypeField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public ScopeReference[] Scopes
        {
            get
            {
                return this.ScopesField;
            }
            set
            {
                this.ScopesField = value;
            }
        }
        
        public GpoPolicySet(string val)
        {
            this.Name = val;
            this.constructedByName = true;
        }
        
        public GpoPolicySet(System.Guid val)
        {
            this.PolicySetGuid = val;
        }

        public GpoPolicySet(PSObject obj)
        {
            foreach(PSPropertyInfo policySetGuid in obj.Properties.Where(p => p.Name.Equals("PolicySetGuid")))
            {
                if (policySetGuid.TypeNameOfValue == typeof(System.Guid).ToString()){
                                        
                    object value = policySetGuid.Value;
                    if (value is PSObject){
                        value = ((PSObject)policySetGuid.Value).BaseObject;
                    }

                    this.PolicySetGuid = (System.Guid)value;

                    return;
                }

                throw new ArgumentException(ErrorMessages.InvalidArgument, "GpoPolicySet");
            }

            throw new ArgumentException(ErrorMessages.InvalidArgument, "GpoPolicySet");
        }
        
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if(this.constructedByName)
            {
                return new SdkObjectReference{
                                                  TypeName = "GpoPolicySet", 
                                                  PropertyName = "Name",
                                                  IsUniqueId = false, 
                                                  PropertyValue = this.Name}; 
            }

            return new SdkObjectReference{
                                              TypeName = "GpoPolicySet", 
                                              PropertyName = "PolicySetGuid",
                                              IsUniqueId = true, 
                                              PropertyValue = this.PolicySetGuid}; 
        } 
    }
}
