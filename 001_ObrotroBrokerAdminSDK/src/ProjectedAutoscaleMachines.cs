namespace Obrotro.Broker.Admin.SDK {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProjectedAutoscaleMachines", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class ProjectedAutoscaleMachines {
        
        [System.Runtime.Serialization.OptionalField()]
        private int DesktopGroupUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ManagedMachineCountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ProjectedMachinesField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int ManagedMachineCount {
            get {
                return this.ManagedMachineCountField;
            }
            set {
                this.ManagedMachineCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ProjectedMachines {
            get {
                return this.ProjectedMachinesField;
            }
            set {
                this.ProjectedMachinesField = value;
            }
        }
    }
}
