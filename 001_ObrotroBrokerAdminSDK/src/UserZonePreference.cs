namespace Obrotro.Broker.Admin.SDK {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserZonePreference", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class UserZonePreference {
        
        [System.Runtime.Serialization.OptionalField()]
        private string DirectoryContextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FullNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HomeZoneNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid HomeZoneUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IdentityClaimsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PrimaryClaimField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SAMNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UPNField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DirectoryContext {
            get {
                return this.DirectoryContextField;
            }
            set {
                this.DirectoryContextField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string FullName {
            get {
                return this.FullNameField;
            }
            set {
                this.FullNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HomeZoneName {
            get {
                return this.HomeZoneNameField;
            }
            set {
                this.HomeZoneNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid HomeZoneUid {
            get {
                return this.HomeZoneUidField;
            }
            set {
                this.HomeZoneUidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string IdentityClaims {
            get {
                return this.IdentityClaimsField;
            }
            set {
                this.IdentityClaimsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PrimaryClaim {
            get {
                return this.PrimaryClaimField;
            }
            set {
                this.PrimaryClaimField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SAMName {
            get {
                return this.SAMNameField;
            }
            set {
                this.SAMNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SID {
            get {
                return this.SIDField;
            }
            set {
                this.SIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UPN {
            get {
                return this.UPNField;
            }
            set {
                this.UPNField = value;
            }
        }
    }
}
