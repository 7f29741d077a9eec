namespace Obrotro.Broker.Admin.SDK
{
    using Obrotro.Fma.Sdk.Filtering;
    using System;
    using System.Linq;
    using System.Management.Automation;
    

    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GpoBlob", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class GpoBlob : IReferenceableSdkObject
    {
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid BlobGuidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.Guid> CurrentBlobChangeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.Guid> CurrentTablesChangeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.Guid> LastBlobChangeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.Guid> LastTablesChangeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int PolicyCountField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid BlobGuid
        {
            get
            {
                return this.BlobGuidField;
            }
            set
            {
                this.BlobGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> CurrentBlobChange
        {
            get
            {
                return this.CurrentBlobChangeField;
            }
            set
            {
                this.CurrentBlobChangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> CurrentTablesChange
        {
            get
            {
                return this.CurrentTablesChangeField;
            }
            set
            {
                this.CurrentTablesChangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> LastBlobChange
        {
            get
            {
                return this.LastBlobChangeField;
            }
            set
            {
                this.LastBlobChangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> LastTablesChange
        {
            get
            {
                return this.LastTablesChangeField;
            }
            set
            {
                this.LastTablesChangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

                public GpoBlob(System.Guid val)
        {
            this.BlobGuid = val;
        }

        public GpoBlob(PSObject obj)
        {
            foreach (var key in obj.Properties.Where(p => p.Name.Equals("BlobGuid")))
            {
                if (key.TypeNameOfValue == "System.Guid")
                {
                    object sub_obj = key.Value;
                    if (sub_obj is PSObject)
                    {
                       sub_obj = ((PSObject)key.Value).BaseObject; 
                    }
                    
                    this.BlobGuid = (System.Guid)sub_obj;
                    return;
                }
                throw new ArgumentException(ErrorMessages.InvalidArgument, "GpoBlob");
            }
            throw new ArgumentException(ErrorMessages.InvalidArgument, "GpoBlob");
        }
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            return new SdkObjectReference {TypeName = "GpoBlob" , PropertyName = "BlobGuid" , IsUniqueId = true , PropertyValue = this.BlobGuid};
        }

    }
}
