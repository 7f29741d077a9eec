namespace Obrotro.Broker.Admin.SDK {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SchemaConfiguration", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class SchemaConfiguration {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AzureDatabaseField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DatabaseNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DatabaseRightsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LocalDatabaseField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ScriptTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ServiceGroupNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SidField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AzureDatabase {
            get {
                return this.AzureDatabaseField;
            }
            set {
                this.AzureDatabaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DatabaseName {
            get {
                return this.DatabaseNameField;
            }
            set {
                this.DatabaseNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DatabaseRights {
            get {
                return this.DatabaseRightsField;
            }
            set {
                this.DatabaseRightsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalDatabase {
            get {
                return this.LocalDatabaseField;
            }
            set {
                this.LocalDatabaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScriptType {
            get {
                return this.ScriptTypeField;
            }
            set {
                this.ScriptTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceGroupName {
            get {
                return this.ServiceGroupNameField;
            }
            set {
                this.ServiceGroupNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sid {
            get {
                return this.SidField;
            }
            set {
                this.SidField = value;
            }
        }
    }
}
