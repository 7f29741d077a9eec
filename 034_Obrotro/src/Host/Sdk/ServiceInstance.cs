namespace Obrotro.Host.Sdk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="ServiceInstance", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class ServiceInstance
    {
        
        private string AddressField;
        
        private string BindingField;
        
        private string InterfaceTypeField;
        
        private Metadata[] MetadataField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private string ServiceAccountField;
        
        private string ServiceAccountSidField;
        
        private string ServiceGroupNameField;
        
        private System.Guid ServiceGroupUidField;
        
        private System.Guid ServiceInstanceUidField;
        
        private string ServiceTypeField;
        
        private int VersionField;
        
        [DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Binding {
            get {
                return this.BindingField;
            }
            set {
                this.BindingField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string InterfaceType {
            get {
                return this.InterfaceTypeField;
            }
            set {
                this.InterfaceTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Metadata[] Metadata {
            get {
                return this.MetadataField;
            }
            set {
                this.MetadataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ServiceAccount {
            get {
                return this.ServiceAccountField;
            }
            set {
                this.ServiceAccountField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ServiceAccountSid {
            get {
                return this.ServiceAccountSidField;
            }
            set {
                this.ServiceAccountSidField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ServiceGroupName {
            get {
                return this.ServiceGroupNameField;
            }
            set {
                this.ServiceGroupNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid ServiceGroupUid {
            get {
                return this.ServiceGroupUidField;
            }
            set {
                this.ServiceGroupUidField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid ServiceInstanceUid {
            get {
                return this.ServiceInstanceUidField;
            }
            set {
                this.ServiceInstanceUidField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ServiceType {
            get {
                return this.ServiceTypeField;
            }
            set {
                this.ServiceTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }
}
