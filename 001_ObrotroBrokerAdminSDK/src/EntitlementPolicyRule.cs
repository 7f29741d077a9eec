using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="EntitlementPolicyRule", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class EntitlementPolicyRule : object, IReferenceableSdkObject
    {
        
        [OptionalFieldAttribute()]
        private string BrowserNameField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<ColorDepth> ColorDepthField;
        
        [OptionalFieldAttribute()]
        private string DescriptionField;
        
        [OptionalFieldAttribute()]
        private int DesktopGroupUidField;
        
        [OptionalFieldAttribute()]
        private bool EnabledField;
        
        [OptionalFieldAttribute()]
        private bool ExcludedUserFilterEnabledField;
        
        [OptionalFieldAttribute()]
        private User[] ExcludedUsersField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<int> IconUidField;
        
        [OptionalFieldAttribute()]
        private bool IncludedUserFilterEnabledField;
        
        [OptionalFieldAttribute()]
        private User[] IncludedUsersField;
        
        [OptionalFieldAttribute()]
        private LeasingBehavior LeasingBehaviorField;
        
        [OptionalFieldAttribute()]
        private int MaxPerEntitlementInstancesField;
        
        [OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        [OptionalFieldAttribute()]
        private string NameField;
        
        [OptionalFieldAttribute()]
        private string PublishedNameField;
        
        [OptionalFieldAttribute()]
        private string RestrictToTagField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<bool> SecureIcaRequiredField;
        
        [OptionalFieldAttribute()]
        private SessionReconnection SessionReconnectionField;
        
        [OptionalFieldAttribute()]
        private System.Guid UUIDField;
        
        [OptionalFieldAttribute()]
        private int UidField;
        
        private bool constructedByName;
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string BrowserName
        {
            get
            {
                return this.BrowserNameField;
            }
            set
            {
                this.BrowserNameField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<ColorDepth> ColorDepth
        {
            get
            {
                return this.ColorDepthField;
            }
            set
            {
                this.ColorDepthField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupUid
        {
            get
            {
                return this.DesktopGroupUidField;
            }
            set
            {
                this.DesktopGroupUidField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public bool Enabled
        {
            get
            {
                return this.EnabledField;
            }
            set
            {
                this.EnabledField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public bool ExcludedUserFilterEnabled
        {
            get
            {
                return this.ExcludedUserFilterEnabledField;
            }
            set
            {
                this.ExcludedUserFilterEnabledField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public User[] ExcludedUsers
        {
            get
            {
                return this.ExcludedUsersField;
            }
            set
            {
                this.ExcludedUsersField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> IconUid
        {
            get
            {
                return this.IconUidField;
            }
            set
            {
                this.IconUidField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedUserFilterEnabled
        {
            get
            {
                return this.IncludedUserFilterEnabledField;
            }
            set
            {
                this.IncludedUserFilterEnabledField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public User[] IncludedUsers
        {
            get
            {
                return this.IncludedUsersField;
            }
            set
            {
                this.IncludedUsersField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public LeasingBehavior LeasingBehavior
        {
            get
            {
                return this.LeasingBehaviorField;
            }
            set
            {
                this.LeasingBehaviorField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public int MaxPerEntitlementInstances
        {
            get
            {
                return this.MaxPerEntitlementInstancesField;
            }
            set
            {
                this.MaxPerEntitlementInstancesField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap
        {
            get
            {
                return this.MetadataMapField;
            }
            set
            {
                this.MetadataMapField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string PublishedName
        {
            get
            {
                return this.PublishedNameField;
            }
            set
            {
                this.PublishedNameField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string RestrictToTag
        {
            get
            {
                return this.RestrictToTagField;
            }
            set
            {
                this.RestrictToTagField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> SecureIcaRequired
        {
            get
            {
                return this.SecureIcaRequiredField;
            }
            set
            {
                this.SecureIcaRequiredField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public SessionReconnection SessionReconnection
        {
            get
            {
                return this.SessionReconnectionField;
            }
            set
            {
                this.SessionReconnectionField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid UUID
        {
            get
            {
                return this.UUIDField;
            }
            set
            {
                this.UUIDField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public int Uid
        {
            get
            {
                return this.UidField;
            }
            set
            {
                this.UidField = value;
            }
        }
        
        public EntitlementPolicyRule(string val)
        {
            this.Name = val;
            this.constructedByName = true;
        }
        
        public EntitlementPolicyRule(int val)
        {
            this.Uid = val;
        }

        public EntitlementPolicyRule(PSObject obj)
        {
            foreach(PSPropertyInfo uid in obj.Properties.Where(p => p.Name.Equals("Uid")))
            {
                if (uid.TypeNameOfValue == typeof(int).ToString()){
                                        
                    object value = uid.Value;
                    if (value is PSObject){
                        value = ((PSObject)uid.Value).BaseObject;
                    }

                    this.Uid = (int)value;

                    return;
                }

                throw new ArgumentException(ErrorMessages.InvalidArgument, "EntitlementPolicyRule");
            }

            throw new ArgumentException(ErrorMessages.InvalidArgument, "EntitlementPolicyRule");
        }
        
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if(this.constructedByName)
            {
                return new SdkObjectReference{
                                                  TypeName = "EntitlementPolicyRule", 
                                                  PropertyName = "Name",
                                                  IsUniqueId = false, 
                                                  PropertyValue = this.Name}; 
            }

            return new SdkObjectReference{
                                              TypeName = "EntitlementPolicyRule", 
                                              PropertyName = "Uid",
                                              IsUniqueId = true, 
                                              PropertyValue = this.Uid}; 
        } 
    }
}
