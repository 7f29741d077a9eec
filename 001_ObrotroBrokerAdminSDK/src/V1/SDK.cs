using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK.V1 {
    [DataContract(Name = "DelayedHostingPowerAction", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    public class DelayedHostingPowerAction : IExtensibleDataObject {
        [OptionalField]
        private PowerManagementAction ActionField;

        [OptionalField]
        private System.DateTime ActionDueTimeField;

        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string DNSNameField;

        [OptionalField]
        private string HostedMachineNameField;

        [OptionalField]
        private int HypervisorConnectionUidField;

        [OptionalField]
        private string MachineNameField;

        [OptionalField]
        private long UidField;

        ExtensionDataObject IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public PowerManagementAction Action {
            get {
                return this.ActionField;
            }
            set {
                this.ActionField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public System.DateTime ActionDueTime {
            get {
                return this.ActionDueTimeField;
            }
            set {
                this.ActionDueTimeField = value;
            }
        }


        [DataMember(EmitDefaultValue = false)]
        public string DNSName {
            get {
                return this.DNSNameField;
            }
            set {
                this.DNSNameField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string HostedMachineName {
            get {
                return this.HostedMachineNameField;
            }
            set {
                this.HostedMachineNameField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int HypervisorConnectionUid {
            get {
                return this.HypervisorConnectionUidField;
            }
            set {
                this.HypervisorConnectionUidField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                this.MachineNameField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public long Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
    }

    [DataContract(Name = "PowerTimeScheme", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    public class PowerTimeScheme : IExtensibleDataObject {
        [OptionalField]
        private TimeSchemeDays DaysOfWeekField;

        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private int DesktopGroupUidField;

        [OptionalField]
        private string DisplayNameField;

        [OptionalField]
        private string NameField;

        [OptionalField]
        private bool[] PeakHoursField;

        [OptionalField]
        private int[] PoolSizeField;

        [OptionalField]
        private Nullable<bool> PoolUsingPercentageField;
        [OptionalField]
        private int UidField;

        ExtensionDataObject IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public TimeSchemeDays DaysOfWeek {
            get {
                return this.DaysOfWeekField;
            }
            set {
                this.DaysOfWeekField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool[] PeakHours {
            get {
                return this.PeakHoursField;
            }
            set {
                this.PeakHoursField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int[] PoolSize {
            get {
                return this.PoolSizeField;
            }
            set {
                this.PoolSizeField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public Nullable<bool> PoolUsingPercentage {
            get {
                return this.PoolUsingPercentageField;
            }
            set {
                this.PoolUsingPercentageField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
    }

    [DataContract(Name = "IPAddressRange", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    public class IPAddressRange : IExtensibleDataObject {
        [OptionalField]
        private string IPField;

        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private int SubnetMaskField;

        ExtensionDataObject IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMember]
        public string IP {
            get {
                return this.IPField;
            }
            set {
                this.IPField = value;
            }
        }

        [DataMember]
        public int SubnetMask {
            get {
                return this.SubnetMaskField;
            }
            set {
                this.SubnetMaskField = value;
            }
        }
    }

    [DataContract(Name = "DesktopGroup", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    public class DesktopGroup : IExtensibleDataObject {
        [OptionalField]
        private string[] AdministratorNamesField;

        [OptionalField]
        private bool AutomaticPowerOnForAssignedField;

        [OptionalField]
        private ColorDepth ColorDepthField;

        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private DesktopKind DesktopKindField;

        [OptionalField]
        private int DesktopsAvailableField;

        [OptionalField]
        private int DesktopsDisconnectedField;

        [OptionalField]
        private int DesktopsInUseField;

        [OptionalField]
        private int DesktopsNeverRegisteredField;

        [OptionalField]
        private int DesktopsPreparingField;

        [OptionalField]
        private int DesktopsUnregisteredField;

        [OptionalField]
        private bool EnabledField;

        [OptionalField]
        private int IconUidField;

        [OptionalField]
        private bool InMaintenanceModeField;

        [OptionalField]
        private string NameField;

        [OptionalField]
        private int OffPeakBufferSizePercentField;

        [OptionalField]
        private SessionChangeHostingAction OffPeakDisconnectActionField;
        [OptionalField]
        private int OffPeakDisconnectTimeoutField;

        [OptionalField]
        private SessionChangeHostingAction OffPeakExtendedDisconnectActionField;
        [OptionalField]
        private int OffPeakExtendedDisconnectTimeoutField;

        [OptionalField]
        private SessionChangeHostingAction OffPeakLogOffActionField;
        [OptionalField]
        private int OffPeakLogOffTimeoutField;

        [OptionalField]
        private int PeakBufferSizePercentField;

        [OptionalField]
        private SessionChangeHostingAction PeakDisconnectActionField;
        [OptionalField]
        private int PeakDisconnectTimeoutField;

        [OptionalField]
        private SessionChangeHostingAction PeakExtendedDisconnectActionField;
        [OptionalField]
        private int PeakExtendedDisconnectTimeoutField;

        [OptionalField]
        private SessionChangeHostingAction PeakLogOffActionField;
        [OptionalField]
        private int PeakLogOffTimeoutField;
        [OptionalField]
        private string[] ProtocolPriorityField;

        [OptionalField]
        private string PublishedNameField;

        [OptionalField]
        private bool SecureIcaRequiredField;

        [OptionalField]
        private bool ShutdownDesktopsAfterUseField;

        [OptionalField]
        private string[] TagsField;

        [OptionalField]
        private string TimeZoneField;

        [OptionalField]
        private int TotalDesktopsField;

        [OptionalField]
        private System.Guid UUIDField;

        [OptionalField]
        private int UidField;

        ExtensionDataObject IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string[] AdministratorNames {
            get {
                return this.AdministratorNamesField;
            }
            set {
                this.AdministratorNamesField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool AutomaticPowerOnForAssigned {
            get {
                return this.AutomaticPowerOnForAssignedField;
            }
            set {
                this.AutomaticPowerOnForAssignedField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public ColorDepth ColorDepth {
            get {
                return this.ColorDepthField;
            }
            set {
                this.ColorDepthField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public DesktopKind DesktopKind {
            get {
                return this.DesktopKindField;
            }
            set {
                this.DesktopKindField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int DesktopsAvailable {
            get {
                return this.DesktopsAvailableField;
            }
            set {
                this.DesktopsAvailableField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int DesktopsDisconnected {
            get {
                return this.DesktopsDisconnectedField;
            }
            set {
                this.DesktopsDisconnectedField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int DesktopsInUse {
            get {
                return this.DesktopsInUseField;
            }
            set {
                this.DesktopsInUseField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int DesktopsNeverRegistered {
            get {
                return this.DesktopsNeverRegisteredField;
            }
            set {
                this.DesktopsNeverRegisteredField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int DesktopsPreparing {
            get {
                return this.DesktopsPreparingField;
            }
            set {
                this.DesktopsPreparingField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int DesktopsUnregistered {
            get {
                return this.DesktopsUnregisteredField;
            }
            set {
                this.DesktopsUnregisteredField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int IconUid {
            get {
                return this.IconUidField;
            }
            set {
                this.IconUidField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool InMaintenanceMode {
            get {
                return this.InMaintenanceModeField;
            }
            set {
                this.InMaintenanceModeField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int OffPeakBufferSizePercent {
            get {
                return this.OffPeakBufferSizePercentField;
            }
            set {
                this.OffPeakBufferSizePercentField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public SessionChangeHostingAction OffPeakDisconnectAction {
            get {
                return this.OffPeakDisconnectActionField;
            }
            set {
                this.OffPeakDisconnectActionField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int OffPeakDisconnectTimeout {
            get {
                return this.OffPeakDisconnectTimeoutField;
            }
            set {
                this.OffPeakDisconnectTimeoutField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public SessionChangeHostingAction OffPeakExtendedDisconnectAction {
            get {
                return this.OffPeakExtendedDisconnectActionField;
            }
            set {
                this.OffPeakExtendedDisconnectActionField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int OffPeakExtendedDisconnectTimeout {
            get {
                return this.OffPeakExtendedDisconnectTimeoutField;
            }
            set {
                this.OffPeakExtendedDisconnectTimeoutField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public SessionChangeHostingAction OffPeakLogOffAction {
            get {
                return this.OffPeakLogOffActionField;
            }
            set {
                this.OffPeakLogOffActionField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int OffPeakLogOffTimeout {
            get {
                return this.OffPeakLogOffTimeoutField;
            }
            set {
                this.OffPeakLogOffTimeoutField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int PeakBufferSizePercent {
            get {
                return this.PeakBufferSizePercentField;
            }
            set {
                this.PeakBufferSizePercentField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public SessionChangeHostingAction PeakDisconnectAction {
            get {
                return this.PeakDisconnectActionField;
            }
            set {
                this.PeakDisconnectActionField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int PeakDisconnectTimeout {
            get {
                return this.PeakDisconnectTimeoutField;
            }
            set {
                this.PeakDisconnectTimeoutField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public SessionChangeHostingAction PeakExtendedDisconnectAction {
            get {
                return this.PeakExtendedDisconnectActionField;
            }
            set {
                this.PeakExtendedDisconnectActionField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int PeakExtendedDisconnectTimeout {
            get {
                return this.PeakExtendedDisconnectTimeoutField;
            }
            set {
                this.PeakExtendedDisconnectTimeoutField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public SessionChangeHostingAction PeakLogOffAction {
            get {
                return this.PeakLogOffActionField;
            }
            set {
                this.PeakLogOffActionField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int PeakLogOffTimeout {
            get {
                return this.PeakLogOffTimeoutField;
            }
            set {
                this.PeakLogOffTimeoutField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string[] ProtocolPriority {
            get {
                return this.ProtocolPriorityField;
            }
            set {
                this.ProtocolPriorityField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string PublishedName {
            get {
                return this.PublishedNameField;
            }
            set {
                this.PublishedNameField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool SecureIcaRequired {
            get {
                return this.SecureIcaRequiredField;
            }
            set {
                this.SecureIcaRequiredField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool ShutdownDesktopsAfterUse {
            get {
                return this.ShutdownDesktopsAfterUseField;
            }
            set {
                this.ShutdownDesktopsAfterUseField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string[] Tags {
            get {
                return this.TagsField;
            }
            set {
                this.TagsField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string TimeZone {
            get {
                return this.TimeZoneField;
            }
            set {
                this.TimeZoneField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int TotalDesktops {
            get {
                return this.TotalDesktopsField;
            }
            set {
                this.TotalDesktopsField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public System.Guid UUID {
            get {
                return this.UUIDField;
            }
            set {
                this.UUIDField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
    }

    [DataContract(Name = "Tag", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    public class Tag : IExtensibleDataObject {
        [OptionalField]
        private string NameField;

        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private System.Guid UUIDField;

        [OptionalField]
        private int UidField;

        ExtensionDataObject IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public System.Guid UUID {
            get {
                return this.UUIDField;
            }
            set {
                this.UUIDField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
    }
}
