namespace Obrotro.Broker.Admin.SDK.V1 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessPolicyRule", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class AccessPolicyRule : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowRestartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.AllowedConnection AllowedConnectionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] AllowedProtocolsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.AllowedUser AllowedUsersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludedClientIPFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.IPAddressRange[] ExcludedClientIPsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludedClientNameFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ExcludedClientNamesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludedDesktopGroupFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.DesktopGroup[] ExcludedDesktopGroupsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludedDesktopKindFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.DesktopKind[] ExcludedDesktopKindsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludedSmartAccessFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ExcludedSmartAccessTagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludedTagFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.Tag[] ExcludedTagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludedUserFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.User[] ExcludedUsersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludedApplicationFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.Application[] IncludedApplicationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludedClientIPFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.IPAddressRange[] IncludedClientIPsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludedClientNameFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] IncludedClientNamesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludedDesktopGroupFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.DesktopGroup[] IncludedDesktopGroupsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludedDesktopKindFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.DesktopKind[] IncludedDesktopKindsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludedSmartAccessFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] IncludedSmartAccessTagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludedTagFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.Tag[] IncludedTagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludedUserFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrotro.Broker.Admin.SDK.V1.User[] IncludedUsersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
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
        public bool AllowRestart {
            get {
                return this.AllowRestartField;
            }
            set {
                this.AllowRestartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.AllowedConnection AllowedConnections {
            get {
                return this.AllowedConnectionsField;
            }
            set {
                this.AllowedConnectionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AllowedProtocols {
            get {
                return this.AllowedProtocolsField;
            }
            set {
                this.AllowedProtocolsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.AllowedUser AllowedUsers {
            get {
                return this.AllowedUsersField;
            }
            set {
                this.AllowedUsersField = value;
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
        public bool ExcludedClientIPFilterEnabled {
            get {
                return this.ExcludedClientIPFilterEnabledField;
            }
            set {
                this.ExcludedClientIPFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.IPAddressRange[] ExcludedClientIPs {
            get {
                return this.ExcludedClientIPsField;
            }
            set {
                this.ExcludedClientIPsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ExcludedClientNameFilterEnabled {
            get {
                return this.ExcludedClientNameFilterEnabledField;
            }
            set {
                this.ExcludedClientNameFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] ExcludedClientNames {
            get {
                return this.ExcludedClientNamesField;
            }
            set {
                this.ExcludedClientNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ExcludedDesktopGroupFilterEnabled {
            get {
                return this.ExcludedDesktopGroupFilterEnabledField;
            }
            set {
                this.ExcludedDesktopGroupFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.DesktopGroup[] ExcludedDesktopGroups {
            get {
                return this.ExcludedDesktopGroupsField;
            }
            set {
                this.ExcludedDesktopGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ExcludedDesktopKindFilterEnabled {
            get {
                return this.ExcludedDesktopKindFilterEnabledField;
            }
            set {
                this.ExcludedDesktopKindFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.DesktopKind[] ExcludedDesktopKinds {
            get {
                return this.ExcludedDesktopKindsField;
            }
            set {
                this.ExcludedDesktopKindsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ExcludedSmartAccessFilterEnabled {
            get {
                return this.ExcludedSmartAccessFilterEnabledField;
            }
            set {
                this.ExcludedSmartAccessFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] ExcludedSmartAccessTags {
            get {
                return this.ExcludedSmartAccessTagsField;
            }
            set {
                this.ExcludedSmartAccessTagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ExcludedTagFilterEnabled {
            get {
                return this.ExcludedTagFilterEnabledField;
            }
            set {
                this.ExcludedTagFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.Tag[] ExcludedTags {
            get {
                return this.ExcludedTagsField;
            }
            set {
                this.ExcludedTagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ExcludedUserFilterEnabled {
            get {
                return this.ExcludedUserFilterEnabledField;
            }
            set {
                this.ExcludedUserFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.User[] ExcludedUsers {
            get {
                return this.ExcludedUsersField;
            }
            set {
                this.ExcludedUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedApplicationFilterEnabled {
            get {
                return this.IncludedApplicationFilterEnabledField;
            }
            set {
                this.IncludedApplicationFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.Application[] IncludedApplications {
            get {
                return this.IncludedApplicationsField;
            }
            set {
                this.IncludedApplicationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedClientIPFilterEnabled {
            get {
                return this.IncludedClientIPFilterEnabledField;
            }
            set {
                this.IncludedClientIPFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.IPAddressRange[] IncludedClientIPs {
            get {
                return this.IncludedClientIPsField;
            }
            set {
                this.IncludedClientIPsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedClientNameFilterEnabled {
            get {
                return this.IncludedClientNameFilterEnabledField;
            }
            set {
                this.IncludedClientNameFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] IncludedClientNames {
            get {
                return this.IncludedClientNamesField;
            }
            set {
                this.IncludedClientNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedDesktopGroupFilterEnabled {
            get {
                return this.IncludedDesktopGroupFilterEnabledField;
            }
            set {
                this.IncludedDesktopGroupFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.DesktopGroup[] IncludedDesktopGroups {
            get {
                return this.IncludedDesktopGroupsField;
            }
            set {
                this.IncludedDesktopGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedDesktopKindFilterEnabled {
            get {
                return this.IncludedDesktopKindFilterEnabledField;
            }
            set {
                this.IncludedDesktopKindFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.DesktopKind[] IncludedDesktopKinds {
            get {
                return this.IncludedDesktopKindsField;
            }
            set {
                this.IncludedDesktopKindsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedSmartAccessFilterEnabled {
            get {
                return this.IncludedSmartAccessFilterEnabledField;
            }
            set {
                this.IncludedSmartAccessFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] IncludedSmartAccessTags {
            get {
                return this.IncludedSmartAccessTagsField;
            }
            set {
                this.IncludedSmartAccessTagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedTagFilterEnabled {
            get {
                return this.IncludedTagFilterEnabledField;
            }
            set {
                this.IncludedTagFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.Tag[] IncludedTags {
            get {
                return this.IncludedTagsField;
            }
            set {
                this.IncludedTagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedUserFilterEnabled {
            get {
                return this.IncludedUserFilterEnabledField;
            }
            set {
                this.IncludedUserFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Broker.Admin.SDK.V1.User[] IncludedUsers {
            get {
                return this.IncludedUsersField;
            }
            set {
                this.IncludedUsersField = value;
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
