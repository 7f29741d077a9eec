namespace Obrotro.Broker.Admin.SDK {
    using System.Runtime.Serialization;
    
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DelayedHostingPowerAction", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class DelayedHostingPowerAction : IReferenceableSdkObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PowerManagementAction ActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActionDueTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostedMachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HypervisorConnectionUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long UidField;
        
        private bool constructedByName;
        
        /// <summary>
        /// Gets or sets the Action in the scope of the DelayedHostingPowerAction
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public PowerManagementAction Action {
            get {
                return this.ActionField;
            }
            set {
                this.ActionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ActionDueTime in the scope of the
        /// DelayedHostingPowerAction
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime ActionDueTime {
            get {
                return this.ActionDueTimeField;
            }
            set {
                this.ActionDueTimeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the DNSName in the scope of the
        /// DelayedHostingPowerAction
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DNSName {
            get {
                return this.DNSNameField;
            }
            set {
                this.DNSNameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the HostedMachineName in the scope of the
        /// DelayedHostingPowerAction
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HostedMachineName {
            get {
                return this.HostedMachineNameField;
            }
            set {
                this.HostedMachineNameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the HypervisorConnectionUid in the scope of the
        /// DelayedHostingPowerAction
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int HypervisorConnectionUid {
            get {
                return this.HypervisorConnectionUidField;
            }
            set {
                this.HypervisorConnectionUidField = value;
            }
        }

        /// <summary>
        /// Gets or sets the MachineName in the scope of the
        /// DelayedHostingPowerAction
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                this.MachineNameField = value;
            }
        }

        /// <summary>
        /// Gets or sets the Uid in the scope of the DelayedHostingPowerAction
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public long Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }

        public DelayedHostingPowerAction(string val) {
            this.MachineName = val;
            this.constructedByName = true;
        }
        
        public DelayedHostingPowerAction(long val) {
            this.Uid = val;
        }
        
        public DelayedHostingPowerAction(int val) :
            this((long)val) {
        }

        public DelayedHostingPowerAction(System.Management.Automation.PSObject obj) {
            foreach (System.Management.Automation.PSPropertyInfo property in
                     System.Linq.Enumerable.Where(obj.Properties, p => p.Name.Equals("Uid"))) {
                if (property.TypeNameOfValue == "System.Int64") {
                    object val = property.Value;
                    if (val is System.Management.Automation.PSObject) {
                        val = (val as System.Management.Automation.PSObject).BaseObject;
                    }
                    this.Uid = (long)val;
                    return;
                } else {
                    throw new System.ArgumentException(ErrorMessages.InvalidArgument, "DelayedHostingPowerAction");
                }
            }
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "DelayedHostingPowerAction");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            return this.constructedByName
                ? new SdkObjectReference {
                    TypeName = "DelayedHostingPowerAction",
                    PropertyName = "MachineName",
                    IsUniqueId = false,
                    PropertyValue = this.MachineName
                }
                : new SdkObjectReference {
                    TypeName = "DelayedHostingPowerAction",
                    PropertyName = "Uid",
                    IsUniqueId = true,
                    PropertyValue = this.Uid
                };
        }
    }
}
