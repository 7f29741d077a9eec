namespace Obrotro.Host.Sdk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="ScopedObject", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public class ScopedObject
    {
        
        private string DescriptionField;
        
        private string ObjectIdField;
        
        private string ObjectNameField;
        
        private ScopedObjectType ObjectTypeField;
        
        private Nullable<Guid> ScopeIdField;
        
        private string ScopeNameField;
        
        [DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [DataMemberAttribute()]
        public string ObjectId {
            get {
                return this.ObjectIdField;
            }
            set {
                this.ObjectIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ObjectName {
            get {
                return this.ObjectNameField;
            }
            set {
                this.ObjectNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ScopedObjectType ObjectType {
            get {
                return this.ObjectTypeField;
            }
            set {
                this.ObjectTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<Guid> ScopeId {
            get {
                return this.ScopeIdField;
            }
            set {
                this.ScopeIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ScopeName {
            get {
                return this.ScopeNameField;
            }
            set {
                this.ScopeNameField = value;
            }
        }
    }
}
