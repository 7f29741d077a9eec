#pragma warning disable 1591

namespace Obrotro.Broker.Admin.SDK.V1 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SdkObjectReference", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.SdkObjectReference[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ReturnRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Administrator))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.SendMessageStyle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ColorDepth))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ResourceAudioType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Application[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Application))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ApplicationType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.CpuPriorityLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.WindowView))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ConfiguredFTA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.User))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.PowerManagementAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.DelayedHostingPowerAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.TimeSchemeDays))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.PowerTimeScheme[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.PowerTimeScheme))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.DesktopKind[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.DesktopKind))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.IPAddressRange[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.IPAddressRange))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.DesktopGroup[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.DesktopGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.SessionChangeHostingAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Tag[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Tag))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.User[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.AllowedConnection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.AllowedUser))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.AccessPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.AccessPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.AssignmentPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.AssignmentPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.EntitlementPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.EntitlementPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.LicenseModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Site[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Site))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Icon))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Administrator[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.RegistrationState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.DeregistrationReason))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.DesktopPowerState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.PrivateDesktop[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.PrivateDesktop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.SharedDesktop[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.SharedDesktop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.AllocationType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.CatalogKind))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Catalog[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Catalog))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.HypervisorConnectionState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.HypervisorConnection[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.HypervisorConnection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.PvdStage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Machine[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Machine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.PowerActionState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.HostingPowerAction[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.HostingPowerAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ApplicationInstance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ApplicationFolder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ImportedFTA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.SharedAppDesktop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.PrivateAppDesktop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.UserDesktopAppAssignment))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Desktop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ConnectionFailureReason))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.MachineInternalState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.SessionState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.DesktopSummaryState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.DesktopUsage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.HypervisorAlert))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.AlertMetric))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.AlertSeverity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.UnconfiguredMachine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Session))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Controller))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ControllerState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ConnectionLog))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.GroupInfo[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.GroupInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ApplicationFolder[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.SharedAppDesktop[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.PrivateAppDesktop[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.ServiceInstance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Metadata[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.V1.Metadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(object[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(int[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(long[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(bool[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Drawing.Size))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Version[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Version))]
    public class SdkObjectReference : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsUniqueIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private object PropertyValueField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeNameField;

        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUniqueId {
            get {
                return this.IsUniqueIdField;
            }
            set {
                this.IsUniqueIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                this.PropertyNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object PropertyValue {
            get {
                return this.PropertyValueField;
            }
            set {
                this.PropertyValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName {
            get {
                return this.TypeNameField;
            }
            set {
                this.TypeNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReturnRecord", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class ReturnRecord : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> ErrorDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReturnTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReturnValueField;

        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> ErrorData {
            get {
                return this.ErrorDataField;
            }
            set {
                this.ErrorDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReturnType {
            get {
                return this.ReturnTypeField;
            }
            set {
                this.ReturnTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReturnValue {
            get {
                return this.ReturnValueField;
            }
            set {
                this.ReturnValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Administrator", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class Administrator : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BrokerAdminField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] CatalogNamesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] DesktopGroupNamesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FullAdminField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FullNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProvisioningAdminField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReadOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UPNField;

        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool BrokerAdmin {
            get {
                return this.BrokerAdminField;
            }
            set {
                this.BrokerAdminField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] CatalogNames {
            get {
                return this.CatalogNamesField;
            }
            set {
                this.CatalogNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] DesktopGroupNames {
            get {
                return this.DesktopGroupNamesField;
            }
            set {
                this.DesktopGroupNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool FullAdmin {
            get {
                return this.FullAdminField;
            }
            set {
                this.FullAdminField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string FullName {
            get {
                return this.FullNameField;
            }
            set {
                this.FullNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ProvisioningAdmin {
            get {
                return this.ProvisioningAdminField;
            }
            set {
                this.ProvisioningAdminField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ReadOnly {
            get {
                return this.ReadOnlyField;
            }
            set {
                this.ReadOnlyField = value;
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
        public string UPN {
            get {
                return this.UPNField;
            }
            set {
                this.UPNField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Application", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class Application : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ApplicationType ApplicationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AudioRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ResourceAudioType AudioTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BrowserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientFolderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ColorDepth ColorDepthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommandLineArgumentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommandLineExecutableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CpuPriorityLevel CpuPriorityLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomPropertiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FolderUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IconFromClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IconUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SecureCmdLineArgumentsEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SecureIcaRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShortcutAddedToDesktopField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShortcutAddedToStartMenuField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StartMenuFolderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] TagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WaitForPrinterCreationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WindowHeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WindowScaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WindowView WindowSizeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WindowWidthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkingDirectoryField;

        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ApplicationType ApplicationType {
            get {
                return this.ApplicationTypeField;
            }
            set {
                this.ApplicationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool AudioRequired {
            get {
                return this.AudioRequiredField;
            }
            set {
                this.AudioRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ResourceAudioType AudioType {
            get {
                return this.AudioTypeField;
            }
            set {
                this.AudioTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BrowserName {
            get {
                return this.BrowserNameField;
            }
            set {
                this.BrowserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClientFolder {
            get {
                return this.ClientFolderField;
            }
            set {
                this.ClientFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ColorDepth ColorDepth {
            get {
                return this.ColorDepthField;
            }
            set {
                this.ColorDepthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CommandLineArguments {
            get {
                return this.CommandLineArgumentsField;
            }
            set {
                this.CommandLineArgumentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CommandLineExecutable {
            get {
                return this.CommandLineExecutableField;
            }
            set {
                this.CommandLineExecutableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public CpuPriorityLevel CpuPriorityLevel {
            get {
                return this.CpuPriorityLevelField;
            }
            set {
                this.CpuPriorityLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CustomProperties {
            get {
                return this.CustomPropertiesField;
            }
            set {
                this.CustomPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int FolderUid {
            get {
                return this.FolderUidField;
            }
            set {
                this.FolderUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IconFromClient {
            get {
                return this.IconFromClientField;
            }
            set {
                this.IconFromClientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int IconUid {
            get {
                return this.IconUidField;
            }
            set {
                this.IconUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool SecureCmdLineArgumentsEnabled {
            get {
                return this.SecureCmdLineArgumentsEnabledField;
            }
            set {
                this.SecureCmdLineArgumentsEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool SecureIcaRequired {
            get {
                return this.SecureIcaRequiredField;
            }
            set {
                this.SecureIcaRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ShortcutAddedToDesktop {
            get {
                return this.ShortcutAddedToDesktopField;
            }
            set {
                this.ShortcutAddedToDesktopField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ShortcutAddedToStartMenu {
            get {
                return this.ShortcutAddedToStartMenuField;
            }
            set {
                this.ShortcutAddedToStartMenuField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string StartMenuFolder {
            get {
                return this.StartMenuFolderField;
            }
            set {
                this.StartMenuFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] Tags {
            get {
                return this.TagsField;
            }
            set {
                this.TagsField = value;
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
        public bool Visible {
            get {
                return this.VisibleField;
            }
            set {
                this.VisibleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool WaitForPrinterCreation {
            get {
                return this.WaitForPrinterCreationField;
            }
            set {
                this.WaitForPrinterCreationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int WindowHeight {
            get {
                return this.WindowHeightField;
            }
            set {
                this.WindowHeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int WindowScale {
            get {
                return this.WindowScaleField;
            }
            set {
                this.WindowScaleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public WindowView WindowSizeType {
            get {
                return this.WindowSizeTypeField;
            }
            set {
                this.WindowSizeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int WindowWidth {
            get {
                return this.WindowWidthField;
            }
            set {
                this.WindowWidthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string WorkingDirectory {
            get {
                return this.WorkingDirectoryField;
            }
            set {
                this.WorkingDirectoryField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfiguredFTA", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class ConfiguredFTA : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ApplicationUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtensionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HandlerDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HandlerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HandlerOpenArgumentsField;
        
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
        public int ApplicationUid {
            get {
                return this.ApplicationUidField;
            }
            set {
                this.ApplicationUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ContentType {
            get {
                return this.ContentTypeField;
            }
            set {
                this.ContentTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ExtensionName {
            get {
                return this.ExtensionNameField;
            }
            set {
                this.ExtensionNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HandlerDescription {
            get {
                return this.HandlerDescriptionField;
            }
            set {
                this.HandlerDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HandlerName {
            get {
                return this.HandlerNameField;
            }
            set {
                this.HandlerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HandlerOpenArguments {
            get {
                return this.HandlerOpenArgumentsField;
            }
            set {
                this.HandlerOpenArgumentsField = value;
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class User : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FullNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UPNField;

        System.Runtime.Serialization.ExtensionDataObject System.Runtime.Serialization.IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string FullName {
            get {
                return this.FullNameField;
            }
            set {
                this.FullNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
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

#pragma warning restore 1591
