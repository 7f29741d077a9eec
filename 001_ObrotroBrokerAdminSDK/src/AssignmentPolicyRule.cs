namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;
    using System.Runtime.Serialization;

    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AssignmentPolicyRule", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class AssignmentPolicyRule : IReferenceableSdkObject
    {
        [OptionalField]
        private ColorDepth? ColorDepthField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private int DesktopGroupUidField;

        [OptionalField]
        private bool EnabledField;

        [OptionalField]
        private bool ExcludedUserFilterEnabledField;

        [OptionalField]
        private User[] ExcludedUsersField;

        [OptionalField]
        private int? IconUidField;

        [OptionalField]
        private bool IncludedUserFilterEnabledField;

        [OptionalField]
        private User[] IncludedUsersField;

        [OptionalField]
        private int MaxDesktopsField;

        [OptionalField]
        private Dictionary<string, string> MetadataMapField;

        [OptionalField]
        private string NameField;

        [OptionalField]
        private string PublishedNameField;

        [OptionalField]
        private bool? SecureIcaRequiredField;

        [OptionalField]
        private Guid UUIDField;

        [OptionalField]
        private int UidField;

        // Added constructed by name indicator 
        private bool constructedByName;

        [DataMember(EmitDefaultValue = false)]
        public ColorDepth? ColorDepth
        {
            get { return this.ColorDepthField; }
            set { this.ColorDepthField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Description
        {
            get { return this.DescriptionField; }
            set { this.DescriptionField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int DesktopGroupUid
        {
            get { return this.DesktopGroupUidField; }
            set { this.DesktopGroupUidField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool Enabled
        {
            get { return this.EnabledField; }
            set { this.EnabledField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool ExcludedUserFilterEnabled
        {
            get { return this.ExcludedUserFilterEnabledField; }
            set { this.ExcludedUserFilterEnabledField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public User[] ExcludedUsers
        {
            get { return this.ExcludedUsersField; }
            set { this.ExcludedUsersField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int? IconUid
        {
            get { return this.IconUidField; }
            set { this.IconUidField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool IncludedUserFilterEnabled
        {
            get { return this.IncludedUserFilterEnabledField; }
            set { this.IncludedUserFilterEnabledField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public User[] IncludedUsers
        {
            get { return this.IncludedUsersField; }
            set { this.IncludedUsersField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int MaxDesktops
        {
            get { return this.MaxDesktopsField; }
            set { this.MaxDesktopsField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public Dictionary<string, string> MetadataMap
        {
            get { return this.MetadataMapField; }
            set { this.MetadataMapField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Name
        {
            get { return this.NameField; }
            set { this.NameField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string PublishedName
        {
            get { return this.PublishedNameField; }
            set { this.PublishedNameField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool? SecureIcaRequired
        {
            get { return this.SecureIcaRequiredField; }
            set { this.SecureIcaRequiredField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public Guid UUID
        {
            get { return this.UUIDField; }
            set { this.UUIDField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int Uid
        {
            get { return this.UidField; }
            set { this.UidField = value; }
        }

        // Added contructor for simple type arguments 
        public AssignmentPolicyRule(string val)
        {
            this.Name = val;
            this.constructedByName = true;
        }

        // Added contructor for simple type arguments 
        public AssignmentPolicyRule(int val)
        {
            this.Uid = val;
        }

        public AssignmentPolicyRule(PSObject obj)
        {
            // Populate key only
            var pKeyOnly = obj.Properties.Where(p => p.Name.Equals("Uid"));
            if (pKeyOnly.Any())
            {
                var p = pKeyOnly.First();
                if (p.TypeNameOfValue == typeof(int).ToString())
                {
                    var pValue = p.Value;
                    if (pValue is PSObject)
                    {
                        pValue = ((PSObject)p.Value).BaseObject;
                    }
                    this.Uid = (int)pValue;
                }
                else
                {
                    throw new System.ArgumentException(global::Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "AssignmentPolicyRule");
                }
            }
            else
            {
                throw new System.ArgumentException(global::Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "AssignmentPolicyRule");
            }
            return;
        }
        
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            // When constructedByName is true, returning Name property;
            // otherwise UID is returned as current behaviour 
            SdkObjectReference reference;
            if (this.constructedByName)
            {
                reference = new SdkObjectReference {TypeName = "AssignmentPolicyRule", PropertyName = "Name", IsUniqueId = false, PropertyValue = this.Name};
            }
            else
            {
                reference = new SdkObjectReference {TypeName = "AssignmentPolicyRule", PropertyName = "Uid", IsUniqueId = true, PropertyValue = this.Uid};
            }
            return reference;
        }
    }
}
