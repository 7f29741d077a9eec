namespace Obrotro.Broker.Admin.SDK.V1 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Machine", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class Machine : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignedClientNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignedIPAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] AssociatedUserFullNamesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] AssociatedUserNamesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] AssociatedUserUPNsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CatalogKind CatalogKindField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CatalogNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CatalogUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DesktopUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostedMachineIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostedMachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HypervisorConnectionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HypervisorConnectionUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastHostingUpdateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PowerActionPendingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DesktopPowerState PowerStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PvdStage PvdStageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RegistrationState RegistrationStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WillShutdownAfterUseField;

        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AssignedClientName {
            get {
                return this.AssignedClientNameField;
            }
            set {
                this.AssignedClientNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AssignedIPAddress {
            get {
                return this.AssignedIPAddressField;
            }
            set {
                this.AssignedIPAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserFullNames {
            get {
                return this.AssociatedUserFullNamesField;
            }
            set {
                this.AssociatedUserFullNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserNames {
            get {
                return this.AssociatedUserNamesField;
            }
            set {
                this.AssociatedUserNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserUPNs {
            get {
                return this.AssociatedUserUPNsField;
            }
            set {
                this.AssociatedUserUPNsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public CatalogKind CatalogKind {
            get {
                return this.CatalogKindField;
            }
            set {
                this.CatalogKindField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CatalogName {
            get {
                return this.CatalogNameField;
            }
            set {
                this.CatalogNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int CatalogUid {
            get {
                return this.CatalogUidField;
            }
            set {
                this.CatalogUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DNSName {
            get {
                return this.DNSNameField;
            }
            set {
                this.DNSNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> DesktopUid {
            get {
                return this.DesktopUidField;
            }
            set {
                this.DesktopUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HostedMachineId {
            get {
                return this.HostedMachineIdField;
            }
            set {
                this.HostedMachineIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HostedMachineName {
            get {
                return this.HostedMachineNameField;
            }
            set {
                this.HostedMachineNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HypervisorConnectionName {
            get {
                return this.HypervisorConnectionNameField;
            }
            set {
                this.HypervisorConnectionNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> HypervisorConnectionUid {
            get {
                return this.HypervisorConnectionUidField;
            }
            set {
                this.HypervisorConnectionUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsAssigned {
            get {
                return this.IsAssignedField;
            }
            set {
                this.IsAssignedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastHostingUpdateTime {
            get {
                return this.LastHostingUpdateTimeField;
            }
            set {
                this.LastHostingUpdateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                this.MachineNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool PowerActionPending {
            get {
                return this.PowerActionPendingField;
            }
            set {
                this.PowerActionPendingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public DesktopPowerState PowerState {
            get {
                return this.PowerStateField;
            }
            set {
                this.PowerStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public PvdStage PvdStage {
            get {
                return this.PvdStageField;
            }
            set {
                this.PvdStageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public RegistrationState RegistrationState {
            get {
                return this.RegistrationStateField;
            }
            set {
                this.RegistrationStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SID {
            get {
                return this.SIDField;
            }
            set {
                this.SIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool WillShutdownAfterUse {
            get {
                return this.WillShutdownAfterUseField;
            }
            set {
                this.WillShutdownAfterUseField = value;
            }
        }
    }
}
