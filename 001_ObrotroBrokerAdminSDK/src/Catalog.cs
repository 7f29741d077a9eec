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
    [DataContract(Name = "Catalog", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Catalog : IReferenceableSdkObject
    {
        [OptionalField]
        private string AdminFolderNameField;

        [OptionalField]
        private int AdminFolderUidField;

        [OptionalField]
        private AllocationType AllocationTypeField;

        [OptionalField]
        private AppDnaAnalysisState? AppDnaAnalysisStateField;

        [OptionalField]
        private int AssignedCountField;

        [OptionalField]
        private int AvailableAssignedCountField;

        [OptionalField]
        private int AvailableCountField;

        [OptionalField]
        private int AvailableUnassignedCountField;

        [OptionalField]
        private string CatalogNameField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private int? HypervisorConnectionUidField;

        [OptionalField]
        private bool IsRemotePCField;

        [OptionalField]
        private bool MachinesArePhysicalField;

        [OptionalField]
        private string MdmEnrollmentField;

        [OptionalField]
        private Dictionary<string, string> MetadataMapField;

        [OptionalField]
        private FunctionalLevel MinimumFunctionalLevelField;

        [OptionalField]
        private string NameField;

        [OptionalField]
        private PersistUserChanges PersistUserChangesField;

        [OptionalField]
        private Guid? ProvisioningSchemeIdField;

        [OptionalField]
        private ProvisioningType ProvisioningTypeField;

        [OptionalField]
        private string PvsAddressField;

        [OptionalField]
        private string PvsDomainField;

        [OptionalField]
        private int[] RemotePCDesktopGroupPrioritiesField;

        [OptionalField]
        private int[] RemotePCDesktopGroupUidsField;

        [OptionalField]
        private int? RemotePCHypervisorConnectionUidField;

        [OptionalField]
        private ScopeReference[] ScopesField;

        [OptionalField]
        private SessionSupport SessionSupportField;

        [OptionalField]
        private string[] TagsField;

        [OptionalField]
        private Guid? TenantIdField;

        [OptionalField]
        private string TimeZoneField;

        [OptionalField]
        private Guid UUIDField;

        [OptionalField]
        private int UidField;

        [OptionalField]
        private int UnassignedCountField;

        [OptionalField]
        private int UsedCountField;

        [OptionalField]
        private bool? ZoneHealthyField;

        [OptionalField]
        private string ZoneNameField;

        [OptionalField]
        private Guid ZoneUidField;

        // Added constructed by name indicator 
        private bool constructedByName;

        [DataMember(EmitDefaultValue = false)]
        public string AdminFolderName
        {
            get { return this.AdminFolderNameField; }
            set { this.AdminFolderNameField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int AdminFolderUid
        {
            get { return this.AdminFolderUidField; }
            set { this.AdminFolderUidField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public AllocationType AllocationType
        {
            get { return this.AllocationTypeField; }
            set { this.AllocationTypeField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public AppDnaAnalysisState? AppDnaAnalysisState
        {
            get { return this.AppDnaAnalysisStateField; }
            set { this.AppDnaAnalysisStateField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int AssignedCount
        {
            get { return this.AssignedCountField; }
            set { this.AssignedCountField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int AvailableAssignedCount
        {
            get { return this.AvailableAssignedCountField; }
            set { this.AvailableAssignedCountField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int AvailableCount
        {
            get { return this.AvailableCountField; }
            set { this.AvailableCountField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int AvailableUnassignedCount
        {
            get { return this.AvailableUnassignedCountField; }
            set { this.AvailableUnassignedCountField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string CatalogName
        {
            get { return this.CatalogNameField; }
            set { this.CatalogNameField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Description
        {
            get { return this.DescriptionField; }
            set { this.DescriptionField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int? HypervisorConnectionUid
        {
            get { return this.HypervisorConnectionUidField; }
            set { this.HypervisorConnectionUidField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool IsRemotePC
        {
            get { return this.IsRemotePCField; }
            set { this.IsRemotePCField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool MachinesArePhysical
        {
            get { return this.MachinesArePhysicalField; }
            set { this.MachinesArePhysicalField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string MdmEnrollment
        {
            get { return this.MdmEnrollmentField; }
            set { this.MdmEnrollmentField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public Dictionary<string, string> MetadataMap
        {
            get { return this.MetadataMapField; }
            set { this.MetadataMapField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public FunctionalLevel MinimumFunctionalLevel
        {
            get { return this.MinimumFunctionalLevelField; }
            set { this.MinimumFunctionalLevelField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Name
        {
            get { return this.NameField; }
            set { this.NameField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public PersistUserChanges PersistUserChanges
        {
            get { return this.PersistUserChangesField; }
            set { this.PersistUserChangesField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public Guid? ProvisioningSchemeId
        {
            get { return this.ProvisioningSchemeIdField; }
            set { this.ProvisioningSchemeIdField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public ProvisioningType ProvisioningType
        {
            get { return this.ProvisioningTypeField; }
            set { this.ProvisioningTypeField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string PvsAddress
        {
            get { return this.PvsAddressField; }
            set { this.PvsAddressField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string PvsDomain
        {
            get { return this.PvsDomainField; }
            set { this.PvsDomainField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int[] RemotePCDesktopGroupPriorities
        {
            get { return this.RemotePCDesktopGroupPrioritiesField; }
            set { this.RemotePCDesktopGroupPrioritiesField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int[] RemotePCDesktopGroupUids
        {
            get { return this.RemotePCDesktopGroupUidsField; }
            set { this.RemotePCDesktopGroupUidsField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int? RemotePCHypervisorConnectionUid
        {
            get { return this.RemotePCHypervisorConnectionUidField; }
            set { this.RemotePCHypervisorConnectionUidField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public ScopeReference[] Scopes
        {
            get { return this.ScopesField; }
            set { this.ScopesField = value; }
        }

        [DataMember]
        public SessionSupport SessionSupport
        {
            get { return this.SessionSupportField; }
            set { this.SessionSupportField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string[] Tags
        {
            get { return this.TagsField; }
            set { this.TagsField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public Guid? TenantId
        {
            get { return this.TenantIdField; }
            set { this.TenantIdField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string TimeZone
        {
            get { return this.TimeZoneField; }
            set { this.TimeZoneField = value; }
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

        [DataMember(EmitDefaultValue = false)]
        public int UnassignedCount
        {
            get { return this.UnassignedCountField; }
            set { this.UnassignedCountField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int UsedCount
        {
            get { return this.UsedCountField; }
            set { this.UsedCountField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool? ZoneHealthy
        {
            get { return this.ZoneHealthyField; }
            set { this.ZoneHealthyField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string ZoneName
        {
            get { return this.ZoneNameField; }
            set { this.ZoneNameField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public Guid ZoneUid
        {
            get { return this.ZoneUidField; }
            set { this.ZoneUidField = value; }
        }

        // Added contructor for simple type arguments 
        public Catalog(string val)
        {
            this.Name = val;
            this.constructedByName = true;
        }

        // Added contructor for simple type arguments 
        public Catalog(int val)
        {
            this.Uid = val;
        }

        public Catalog(PSObject obj)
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
                    throw new System.ArgumentException(global::Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "Catalog");
                }
            }
            else
            {
                throw new System.ArgumentException(global::Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "Catalog");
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
                reference = new SdkObjectReference {TypeName = "Catalog", PropertyName = "Name", IsUniqueId = false, PropertyValue = this.Name};
            }
            else
            {
                reference = new SdkObjectReference {TypeName = "Catalog", PropertyName = "Uid", IsUniqueId = true, PropertyValue = this.Uid};
            }
            return reference;
        }
    }
}
