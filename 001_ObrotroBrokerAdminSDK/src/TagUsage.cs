namespace Obrotro.Broker.Admin.SDK
{
    using Obrotro.OpenApi.Utility;
    using Newtonsoft.Json;
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Summarizes the usages of a Tag
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TagUsage", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class TagUsage : Obrotro.Broker.Admin.SDK.IReferenceableSdkObject
    {
        
        private bool constructedByName;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TagNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TagRestrictedApplicationGroupsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TagRestrictedAutoscaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TagRestrictedEntitlementPolicyRulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TagRestrictedRebootSchedulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TagUUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TagUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TaggedApplicationGroupsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TaggedApplicationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TaggedCatalogsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TaggedDesktopGroupsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TaggedMachinesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalTagRestrictedObjectsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalTaggedObjectsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UnknownTagRestrictedObjectsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UnknownTaggedObjectsField;
        
        /// <summary>
        /// Name of the Tag
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TagName
        {
            get
            {
                return this.TagNameField;
            }
            set
            {
                this.TagNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TagRestrictedApplicationGroups
        {
            get
            {
                return this.TagRestrictedApplicationGroupsField;
            }
            set
            {
                this.TagRestrictedApplicationGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TagRestrictedAutoscale
        {
            get
            {
                return this.TagRestrictedAutoscaleField;
            }
            set
            {
                this.TagRestrictedAutoscaleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TagRestrictedEntitlementPolicyRules
        {
            get
            {
                return this.TagRestrictedEntitlementPolicyRulesField;
            }
            set
            {
                this.TagRestrictedEntitlementPolicyRulesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TagRestrictedRebootSchedules
        {
            get
            {
                return this.TagRestrictedRebootSchedulesField;
            }
            set
            {
                this.TagRestrictedRebootSchedulesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid TagUUID
        {
            get
            {
                return this.TagUUIDField;
            }
            set
            {
                this.TagUUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TagUid
        {
            get
            {
                return this.TagUidField;
            }
            set
            {
                this.TagUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TaggedApplicationGroups
        {
            get
            {
                return this.TaggedApplicationGroupsField;
            }
            set
            {
                this.TaggedApplicationGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TaggedApplications
        {
            get
            {
                return this.TaggedApplicationsField;
            }
            set
            {
                this.TaggedApplicationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TaggedCatalogs
        {
            get
            {
                return this.TaggedCatalogsField;
            }
            set
            {
                this.TaggedCatalogsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TaggedDesktopGroups
        {
            get
            {
                return this.TaggedDesktopGroupsField;
            }
            set
            {
                this.TaggedDesktopGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TaggedMachines
        {
            get
            {
                return this.TaggedMachinesField;
            }
            set
            {
                this.TaggedMachinesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TotalTagRestrictedObjects
        {
            get
            {
                return this.TotalTagRestrictedObjectsField;
            }
            set
            {
                this.TotalTagRestrictedObjectsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TotalTaggedObjects
        {
            get
            {
                return this.TotalTaggedObjectsField;
            }
            set
            {
                this.TotalTaggedObjectsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int UnknownTagRestrictedObjects
        {
            get
            {
                return this.UnknownTagRestrictedObjectsField;
            }
            set
            {
                this.UnknownTagRestrictedObjectsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int UnknownTaggedObjects
        {
            get
            {
                return this.UnknownTaggedObjectsField;
            }
            set
            {
                this.UnknownTaggedObjectsField = value;
            }
        }

        public TagUsage(string val)
        {
            TagName = val;
            constructedByName = true;
        }

        public TagUsage(int val)
        {
            TagUid = val;
        }
        public TagUsage(System.Management.Automation.PSObject obj)
        {
            var prop = obj.Properties.Where(p => p.Name.Equals("TagUid"));
            if (prop.Any())
            {
                var thsObj = prop.First();
                if (thsObj.TypeNameOfValue == "System.Int32")
                {
                    var value = thsObj.Value;
                    if (value is System.Management.Automation.PSObject)
                    {
                        value = (thsObj.Value as System.Management.Automation.PSObject).BaseObject;
                    }
                    TagUid = (int)value;
                }
                else
                {
                    throw new System.ArgumentException(ErrorMessages.InvalidArgument, "TagUsage");
                }
            }
            else
            {
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "TagUsage");
            }
        }
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (constructedByName)
            {
                return new SdkObjectReference {TypeName = "TagUsage", PropertyName = "TagName", IsUniqueId = false, PropertyValue = TagName};
            }
            else
            {
                return new SdkObjectReference {TypeName = "TagUsage", PropertyName = "TagUid", IsUniqueId = true, PropertyValue = TagUid};
            }
        }
    }
}
