namespace Obrotro.Broker.Admin.SDK.V1 {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnconfiguredMachine", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class UnconfiguredMachine : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgentVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ControllerDNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastDeregistrationTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OSTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OSVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SIDField;
        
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
                if ((object.ReferenceEquals(this.AgentVersionField, value) != true)) {
                    this.AgentVersionField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ControllerDNSName {
            get {
                return this.ControllerDNSNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ControllerDNSNameField, value) != true)) {
                    this.ControllerDNSNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DNSName {
            get {
                return this.DNSNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DNSNameField, value) != true)) {
                    this.DNSNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastDeregistrationTime {
            get {
                return this.LastDeregistrationTimeField;
            }
            set {
                if ((this.LastDeregistrationTimeField.Equals(value) != true)) {
                    this.LastDeregistrationTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MachineNameField, value) != true)) {
                    this.MachineNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSType {
            get {
                return this.OSTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.OSTypeField, value) != true)) {
                    this.OSTypeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSVersion {
            get {
                return this.OSVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.OSVersionField, value) != true)) {
                    this.OSVersionField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SID {
            get {
                return this.SIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SIDField, value) != true)) {
                    this.SIDField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Session", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class Session : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutonomouslyBrokeredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BrokeringTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BrokeringUserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BrokeringUserSIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConnectedViaHostNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConnectedViaIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DesktopSIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DesktopUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HardwareIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LaunchedViaHostNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LaunchedViaIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProtocolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SecureIcaActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SessionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SessionState SessionStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SessionStateChangeTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] SmartAccessTagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> StartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long UidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserSIDField;
        
        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool AutonomouslyBrokered {
            get {
                return this.AutonomouslyBrokeredField;
            }
            set {
                if ((this.AutonomouslyBrokeredField.Equals(value) != true)) {
                    this.AutonomouslyBrokeredField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> BrokeringTime {
            get {
                return this.BrokeringTimeField;
            }
            set {
                if ((this.BrokeringTimeField.Equals(value) != true)) {
                    this.BrokeringTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BrokeringUserName {
            get {
                return this.BrokeringUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BrokeringUserNameField, value) != true)) {
                    this.BrokeringUserNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BrokeringUserSID {
            get {
                return this.BrokeringUserSIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BrokeringUserSIDField, value) != true)) {
                    this.BrokeringUserSIDField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClientAddress {
            get {
                return this.ClientAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientAddressField, value) != true)) {
                    this.ClientAddressField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClientName {
            get {
                return this.ClientNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientNameField, value) != true)) {
                    this.ClientNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClientVersion {
            get {
                return this.ClientVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientVersionField, value) != true)) {
                    this.ClientVersionField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ConnectedViaHostName {
            get {
                return this.ConnectedViaHostNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ConnectedViaHostNameField, value) != true)) {
                    this.ConnectedViaHostNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ConnectedViaIP {
            get {
                return this.ConnectedViaIPField;
            }
            set {
                if ((object.ReferenceEquals(this.ConnectedViaIPField, value) != true)) {
                    this.ConnectedViaIPField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DesktopSID {
            get {
                return this.DesktopSIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DesktopSIDField, value) != true)) {
                    this.DesktopSIDField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopUid {
            get {
                return this.DesktopUidField;
            }
            set {
                if ((this.DesktopUidField.Equals(value) != true)) {
                    this.DesktopUidField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceIdField, value) != true)) {
                    this.DeviceIdField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HardwareId {
            get {
                return this.HardwareIdField;
            }
            set {
                if ((object.ReferenceEquals(this.HardwareIdField, value) != true)) {
                    this.HardwareIdField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LaunchedViaHostName {
            get {
                return this.LaunchedViaHostNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LaunchedViaHostNameField, value) != true)) {
                    this.LaunchedViaHostNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LaunchedViaIP {
            get {
                return this.LaunchedViaIPField;
            }
            set {
                if ((object.ReferenceEquals(this.LaunchedViaIPField, value) != true)) {
                    this.LaunchedViaIPField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Protocol {
            get {
                return this.ProtocolField;
            }
            set {
                if ((object.ReferenceEquals(this.ProtocolField, value) != true)) {
                    this.ProtocolField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> SecureIcaActive {
            get {
                return this.SecureIcaActiveField;
            }
            set {
                if ((this.SecureIcaActiveField.Equals(value) != true)) {
                    this.SecureIcaActiveField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                if ((this.SessionIdField.Equals(value) != true)) {
                    this.SessionIdField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public SessionState SessionState {
            get {
                return this.SessionStateField;
            }
            set {
                if ((this.SessionStateField.Equals(value) != true)) {
                    this.SessionStateField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime SessionStateChangeTime {
            get {
                return this.SessionStateChangeTimeField;
            }
            set {
                if ((this.SessionStateChangeTimeField.Equals(value) != true)) {
                    this.SessionStateChangeTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] SmartAccessTags {
            get {
                return this.SmartAccessTagsField;
            }
            set {
                if ((object.ReferenceEquals(this.SmartAccessTagsField, value) != true)) {
                    this.SmartAccessTagsField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                if ((this.StartTimeField.Equals(value) != true)) {
                    this.StartTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public long Uid {
            get {
                return this.UidField;
            }
            set {
                if ((this.UidField.Equals(value) != true)) {
                    this.UidField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UserSID {
            get {
                return this.UserSIDField;
            }
            set {
                if ((object.ReferenceEquals(this.UserSIDField, value) != true)) {
                    this.UserSIDField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controller", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class Controller : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ActiveSiteServicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] AssociatedHypervisorConnectionUidsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ControllerVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DesktopsRegisteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastActivityTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LicensingBurnInDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OSTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OSVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ControllerState StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UidField;
        
        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] ActiveSiteServices {
            get {
                return this.ActiveSiteServicesField;
            }
            set {
                if ((object.ReferenceEquals(this.ActiveSiteServicesField, value) != true)) {
                    this.ActiveSiteServicesField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] AssociatedHypervisorConnectionUids {
            get {
                return this.AssociatedHypervisorConnectionUidsField;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedHypervisorConnectionUidsField, value) != true)) {
                    this.AssociatedHypervisorConnectionUidsField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ControllerVersion {
            get {
                return this.ControllerVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.ControllerVersionField, value) != true)) {
                    this.ControllerVersionField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DNSName {
            get {
                return this.DNSNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DNSNameField, value) != true)) {
                    this.DNSNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsRegistered {
            get {
                return this.DesktopsRegisteredField;
            }
            set {
                if ((this.DesktopsRegisteredField.Equals(value) != true)) {
                    this.DesktopsRegisteredField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastActivityTime {
            get {
                return this.LastActivityTimeField;
            }
            set {
                if ((this.LastActivityTimeField.Equals(value) != true)) {
                    this.LastActivityTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastStartTime {
            get {
                return this.LastStartTimeField;
            }
            set {
                if ((this.LastStartTimeField.Equals(value) != true)) {
                    this.LastStartTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LicensingBurnInDate {
            get {
                return this.LicensingBurnInDateField;
            }
            set {
                if ((this.LicensingBurnInDateField.Equals(value) != true)) {
                    this.LicensingBurnInDateField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MachineNameField, value) != true)) {
                    this.MachineNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSType {
            get {
                return this.OSTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.OSTypeField, value) != true)) {
                    this.OSTypeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSVersion {
            get {
                return this.OSVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.OSVersionField, value) != true)) {
                    this.OSVersionField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SID {
            get {
                return this.SIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SIDField, value) != true)) {
                    this.SIDField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ControllerState State {
            get {
                return this.StateField;
            }
            set {
                if ((this.StateField.Equals(value) != true)) {
                    this.StateField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                if ((this.UidField.Equals(value) != true)) {
                    this.UidField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConnectionLog", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class ConnectionLog : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime BrokeringTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BrokeringUserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BrokeringUserUPNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<ConnectionFailureReason> ConnectionFailureReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DisconnectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EndTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EstablishmentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineDNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MachineUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long UidField;
        
        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime BrokeringTime {
            get {
                return this.BrokeringTimeField;
            }
            set {
                if ((this.BrokeringTimeField.Equals(value) != true)) {
                    this.BrokeringTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BrokeringUserName {
            get {
                return this.BrokeringUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BrokeringUserNameField, value) != true)) {
                    this.BrokeringUserNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BrokeringUserUPN {
            get {
                return this.BrokeringUserUPNField;
            }
            set {
                if ((object.ReferenceEquals(this.BrokeringUserUPNField, value) != true)) {
                    this.BrokeringUserUPNField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<ConnectionFailureReason> ConnectionFailureReason {
            get {
                return this.ConnectionFailureReasonField;
            }
            set {
                if ((this.ConnectionFailureReasonField.Equals(value) != true)) {
                    this.ConnectionFailureReasonField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> Disconnected {
            get {
                return this.DisconnectedField;
            }
            set {
                if ((this.DisconnectedField.Equals(value) != true)) {
                    this.DisconnectedField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                if ((this.EndTimeField.Equals(value) != true)) {
                    this.EndTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> EstablishmentTime {
            get {
                return this.EstablishmentTimeField;
            }
            set {
                if ((this.EstablishmentTimeField.Equals(value) != true)) {
                    this.EstablishmentTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineDNSName {
            get {
                return this.MachineDNSNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MachineDNSNameField, value) != true)) {
                    this.MachineDNSNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MachineNameField, value) != true)) {
                    this.MachineNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MachineUid {
            get {
                return this.MachineUidField;
            }
            set {
                if ((this.MachineUidField.Equals(value) != true)) {
                    this.MachineUidField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public long Uid {
            get {
                return this.UidField;
            }
            set {
                if ((this.UidField.Equals(value) != true)) {
                    this.UidField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GroupInfo", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class GroupInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int Count {
            get {
                return this.CountField;
            }
            set {
                if ((this.CountField.Equals(value) != true)) {
                    this.CountField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceInstance", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    [System.SerializableAttribute()]
    public class ServiceInstance : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BindingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterfaceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Metadata[] MetadataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceAccountSidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceGroupNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ServiceGroupUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ServiceInstanceUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VersionField;
        
        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Binding {
            get {
                return this.BindingField;
            }
            set {
                if ((object.ReferenceEquals(this.BindingField, value) != true)) {
                    this.BindingField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterfaceType {
            get {
                return this.InterfaceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.InterfaceTypeField, value) != true)) {
                    this.InterfaceTypeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Metadata[] Metadata {
            get {
                return this.MetadataField;
            }
            set {
                if ((object.ReferenceEquals(this.MetadataField, value) != true)) {
                    this.MetadataField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccount {
            get {
                return this.ServiceAccountField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceAccountField, value) != true)) {
                    this.ServiceAccountField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccountSid {
            get {
                return this.ServiceAccountSidField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceAccountSidField, value) != true)) {
                    this.ServiceAccountSidField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceGroupName {
            get {
                return this.ServiceGroupNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceGroupNameField, value) != true)) {
                    this.ServiceGroupNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceGroupUid {
            get {
                return this.ServiceGroupUidField;
            }
            set {
                if ((this.ServiceGroupUidField.Equals(value) != true)) {
                    this.ServiceGroupUidField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceInstanceUid {
            get {
                return this.ServiceInstanceUidField;
            }
            set {
                if ((this.ServiceInstanceUidField.Equals(value) != true)) {
                    this.ServiceInstanceUidField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceType {
            get {
                return this.ServiceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceTypeField, value) != true)) {
                    this.ServiceTypeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Version {
            get {
                return this.VersionField;
            }
            set {
                if ((this.VersionField.Equals(value) != true)) {
                    this.VersionField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Metadata", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    [System.SerializableAttribute()]
    public class Metadata : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueField;
        
        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Property {
            get {
                return this.PropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyField, value) != true)) {
                    this.PropertyField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                }
            }
        }
    }
}
