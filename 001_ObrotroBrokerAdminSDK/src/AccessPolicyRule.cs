using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AccessPolicyRule", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1710", Justification = "Suffix is not appropriate in this context")]
    public class AccessPolicyRule : IReferenceableSdkObject
    {
        [OptionalField]
        private bool AllowRestartField;

        [OptionalField]
        private AllowedConnection AllowedConnectionsField;

        [OptionalField]
        private string[] AllowedProtocolsField;

        [OptionalField]
        private AllowedUser AllowedUsersField;

        [OptionalField]
        private bool AppProtectionKeyLoggingRequiredField;

        [OptionalField]
        private bool AppProtectionScreenCaptureRequiredField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private string DesktopGroupNameField;

        [OptionalField]
        private int DesktopGroupUidField;

        [OptionalField]
        private bool EnabledField;

        [OptionalField]
        private bool ExcludedClientIPFilterEnabledField;

        [OptionalField]
        private IPAddressRange[] ExcludedClientIPsField;

        [OptionalField]
        private bool ExcludedClientNameFilterEnabledField;

        [OptionalField]
        private string[] ExcludedClientNamesField;

        [OptionalField]
        private bool ExcludedSmartAccessFilterEnabledField;

        [OptionalField]
        private string[] ExcludedSmartAccessTagsField;

        [OptionalField]
        private bool ExcludedUserFilterEnabledField;

        [OptionalField]
        private User[] ExcludedUsersField;

        [OptionalField]
        private bool HdxSslEnabledField;

        [OptionalField]
        private bool IncludedClientIPFilterEnabledField;

        [OptionalField]
        private IPAddressRange[] IncludedClientIPsField;

        [OptionalField]
        private bool IncludedClientNameFilterEnabledField;

        [OptionalField]
        private string[] IncludedClientNamesField;

        [OptionalField]
        private bool IncludedSmartAccessFilterEnabledField;

        [OptionalField]
        private string IncludedSmartAccessFilterTypeField;

        [OptionalField]
        private string[] IncludedSmartAccessTagsField;

        [OptionalField]
        private bool IncludedUserFilterEnabledField;

        [OptionalField]
        private User[] IncludedUsersField;

        [OptionalField]
        private Dictionary<string, string> MetadataMapField;

        [OptionalField]
        private string NameField;

        [OptionalField]
        private int UidField;

        [DataMember(EmitDefaultValue = false)]
        public bool AllowRestart
        {
            get
            {
                return AllowRestartField;
            }
            set
            {
                AllowRestartField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public AllowedConnection AllowedConnections
        {
            get
            {
                return AllowedConnectionsField;
            }
            set
            {
                AllowedConnectionsField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string[] AllowedProtocols
        {
            get
            {
                return AllowedProtocolsField;
            }
            set
            {
                AllowedProtocolsField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public AllowedUser AllowedUsers
        {
            get
            {
                return AllowedUsersField;
            }
            set
            {
                AllowedUsersField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool AppProtectionKeyLoggingRequired
        {
            get
            {
                return AppProtectionKeyLoggingRequiredField;
            }
            set
            {
                AppProtectionKeyLoggingRequiredField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool AppProtectionScreenCaptureRequired
        {
            get
            {
                return AppProtectionScreenCaptureRequiredField;
            }
            set
            {
                AppProtectionScreenCaptureRequiredField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Description
        {
            get
            {
                return DescriptionField;
            }
            set
            {
                DescriptionField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string DesktopGroupName
        {
            get
            {
                return DesktopGroupNameField;
            }
            set
            {
                DesktopGroupNameField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int DesktopGroupUid
        {
            get
            {
                return DesktopGroupUidField;
            }
            set
            {
                DesktopGroupUidField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool Enabled
        {
            get
            {
                return EnabledField;
            }
            set
            {
                EnabledField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool ExcludedClientIPFilterEnabled
        {
            get
            {
                return ExcludedClientIPFilterEnabledField;
            }
            set
            {
                ExcludedClientIPFilterEnabledField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public IPAddressRange[] ExcludedClientIPs
        {
            get
            {
                return ExcludedClientIPsField;
            }
            set
            {
                ExcludedClientIPsField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool ExcludedClientNameFilterEnabled
        {
            get
            {
                return ExcludedClientNameFilterEnabledField;
            }
            set
            {
                ExcludedClientNameFilterEnabledField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string[] ExcludedClientNames
        {
            get
            {
                return ExcludedClientNamesField;
            }
            set
            {
                ExcludedClientNamesField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool ExcludedSmartAccessFilterEnabled
        {
            get
            {
                return ExcludedSmartAccessFilterEnabledField;
            }
            set
            {
                ExcludedSmartAccessFilterEnabledField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string[] ExcludedSmartAccessTags
        {
            get
            {
                return ExcludedSmartAccessTagsField;
            }
            set
            {
                ExcludedSmartAccessTagsField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool ExcludedUserFilterEnabled
        {
            get
            {
                return ExcludedUserFilterEnabledField;
            }
            set
            {
                ExcludedUserFilterEnabledField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public User[] ExcludedUsers
        {
            get
            {
                return ExcludedUsersField;
            }
            set
            {
                ExcludedUsersField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool HdxSslEnabled
        {
            get
            {
                return HdxSslEnabledField;
            }
            set
            {
                HdxSslEnabledField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool IncludedClientIPFilterEnabled
        {
            get
            {
                return IncludedClientIPFilterEnabledField;
            }
            set
            {
                IncludedClientIPFilterEnabledField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public IPAddressRange[] IncludedClientIPs
        {
            get
            {
                return IncludedClientIPsField;
            }
            set
            {
                IncludedClientIPsField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool IncludedClientNameFilterEnabled
        {
            get
            {
                return IncludedClientNameFilterEnabledField;
            }
            set
            {
                IncludedClientNameFilterEnabledField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string[] IncludedClientNames
        {
            get
            {
                return IncludedClientNamesField;
            }
            set
            {
                IncludedClientNamesField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool IncludedSmartAccessFilterEnabled
        {
            get
            {
                return IncludedSmartAccessFilterEnabledField;
            }
            set
            {
                IncludedSmartAccessFilterEnabledField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string IncludedSmartAccessFilterType
        {
            get
            {
                return IncludedSmartAccessFilterTypeField;
            }
            set
            {
                IncludedSmartAccessFilterTypeField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string[] IncludedSmartAccessTags
        {
            get
            {
                return IncludedSmartAccessTagsField;
            }
            set
            {
                IncludedSmartAccessTagsField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool IncludedUserFilterEnabled
        {
            get
            {
                return IncludedUserFilterEnabledField;
            }
            set
            {
                IncludedUserFilterEnabledField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public User[] IncludedUsers
        {
            get
            {
                return IncludedUsersField;
            }
            set
            {
                IncludedUsersField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public Dictionary<string, string> MetadataMap
        {
            get
            {
                return MetadataMapField;
            }
            set
            {
                MetadataMapField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Name
        {
            get
            {
                return NameField;
            }
            set
            {
                NameField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public int Uid
        {
            get
            {
                return UidField;
            }
            set
            {
                UidField = value;
            }
        }

        private bool constructedByName;

        public AccessPolicyRule(String val)
        {
            Name = val;
            constructedByName = true;
        }

        public AccessPolicyRule(int val)
        {
            Uid = val;
        }

        public AccessPolicyRule(PSObject obj)
        {
            foreach (PSPropertyInfo property in obj.Properties.Where(p => p.Name.Equals("Uid")))
            {
                if (property.TypeNameOfValue != "System.Int32")
                {
                    throw new ArgumentException(ErrorMessages.InvalidArgument, "AccessPolicyRule");
                }

                object fieldValue = property.Value;
                if (fieldValue is PSObject)
                {
                    fieldValue = ((PSObject)property.Value).BaseObject;
                }

                Uid = (System.Int32)fieldValue;
                return;

            }
            throw new ArgumentException(ErrorMessages.InvalidArgument, "AccessPolicyRule");
        }
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (constructedByName)
            {
                return new SdkObjectReference() { TypeName = "AccessPolicyRule", PropertyName = "Name", IsUniqueId = false, PropertyValue = Name };
            }
            else
            {
                return new SdkObjectReference() { TypeName = "AccessPolicyRule", PropertyName = "Uid", IsUniqueId = true, PropertyValue = Uid };                
            }
        }
    }
}
