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
    [DataContractAttribute(Name="GpoFilter", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class GpoFilter : object, IReferenceableSdkObject
    {
        
        [OptionalFieldAttribute()]
        private string FilterDataField;
        
        [OptionalFieldAttribute()]
        private System.Guid FilterGuidField;
        
        [OptionalFieldAttribute()]
        private string FilterTypeField;
        
        [OptionalFieldAttribute()]
        private bool IsAllowedField;
        
        [OptionalFieldAttribute()]
        private bool IsEnabledField;
        
        [OptionalFieldAttribute()]
        private System.Guid PolicyGuidField;
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string FilterData
        {
            get
            {
                return this.FilterDataField;
            }
            set
            {
                this.FilterDataField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid FilterGuid
        {
            get
            {
                return this.FilterGuidField;
            }
            set
            {
                this.FilterGuidField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string FilterType
        {
            get
            {
                return this.FilterTypeField;
            }
            set
            {
                this.FilterTypeField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsAllowed
        {
            get
            {
                return this.IsAllowedField;
            }
            set
            {
                this.IsAllowedField = value;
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
        
        public GpoFilter(System.Guid val)
        {
            this.FilterGuid = val;
        }

        public GpoFilter(PSObject obj)
        {
            foreach(PSPropertyInfo filterGuid in obj.Properties.Where(p => p.Name.Equals("FilterGuid")))
            {
                if (filterGuid.TypeNameOfValue == typeof(System.Guid).ToString()){
                                        
                    object value = filterGuid.Value;
                    if (value is PSObject){
                        value = ((PSObject)filterGuid.Value).BaseObject;
                    }

                    this.FilterGuid = (System.Guid)value;

                    return;
                }

                throw new ArgumentException(ErrorMessages.InvalidArgument, "GpoFilter");
            }

            throw new ArgumentException(ErrorMessages.InvalidArgument, "GpoFilter");
        }
        
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            return new SdkObjectReference{
                                              TypeName = "GpoFilter", 
                                              PropertyName = "FilterGuid",
                                              IsUniqueId = true, 
                                              PropertyValue = this.FilterGuid}; 
        } 
    }
}
