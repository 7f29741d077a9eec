namespace Obrotro.Broker.Admin.SDK.V1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrivateAppDesktop", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class PrivateAppDesktop : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgentVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ControllerDNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DesktopGroupUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostedMachineIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostedMachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostingServerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HypervisorConnectionUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IPAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InMaintenanceModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<DeregistrationReason> LastDeregistrationReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastDeregistrationTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastHostingUpdateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OSTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OSVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DesktopPowerState PowerStateField;
        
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
        public string AgentVersion {
            get {
                return this.AgentVersionField;
            }
            set {
                this.AgentVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ControllerDNSName {
            get {
                return this.ControllerDNSNameField;
            }
            set {
                this.ControllerDNSNameField = value;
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
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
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
        public string HostingServerName {
            get {
                return this.HostingServerNameField;
            }
            set {
                this.HostingServerNameField = value;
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
        public string IPAddress {
            get {
                return this.IPAddressField;
            }
            set {
                this.IPAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool InMaintenanceMode {
            get {
                return this.InMaintenanceModeField;
            }
            set {
                this.InMaintenanceModeField = value;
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
        public System.Nullable<DeregistrationReason> LastDeregistrationReason {
            get {
                return this.LastDeregistrationReasonField;
            }
            set {
                this.LastDeregistrationReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastDeregistrationTime {
            get {
                return this.LastDeregistrationTimeField;
            }
            set {
                this.LastDeregistrationTimeField = value;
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
        public string OSType {
            get {
                return this.OSTypeField;
            }
            set {
                this.OSTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSVersion {
            get {
                return this.OSVersionField;
            }
            set {
                this.OSVersionField = value;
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
