namespace Obrotro.Broker.Admin.SDK {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnalysisReport", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class AnalysisReport {
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] Base64FileContentsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int DesktopGroupUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] ReportLocationsField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Base64FileContents {
            get {
                return this.Base64FileContentsField;
            }
            set {
                this.Base64FileContentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ReportLocations {
            get {
                return this.ReportLocationsField;
            }
            set {
                this.ReportLocationsField = value;
            }
        }
    }
}
