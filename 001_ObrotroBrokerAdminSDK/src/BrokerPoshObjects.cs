using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Application", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Application : IReferenceableSdkObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private string AdminFolderNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int AdminFolderUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid[] AllAssociatedDesktopGroupUUIDsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int[] AllAssociatedDesktopGroupUidsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ApplicationNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ApplicationType ApplicationTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid[] AssociatedApplicationGroupUUIDsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int[] AssociatedApplicationGroupUidsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int[] AssociatedDesktopGroupPrioritiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid[] AssociatedDesktopGroupUUIDsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int[] AssociatedDesktopGroupUidsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] AssociatedUserFullNamesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] AssociatedUserNamesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] AssociatedUserSIDsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] AssociatedUserUPNsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BrowserNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ClientFolderField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CommandLineArgumentsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CommandLineExecutableField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int[] ConfigurationSlotUidsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private CpuPriorityLevel CpuPriorityLevelField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DoNotEnumerateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EnabledField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HomeZoneNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HomeZoneOnlyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.Guid> HomeZoneUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IconFromClientField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IconUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IgnoreUserHomeZoneField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LocalLaunchDisabledField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] MachineConfigurationNamesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int[] MachineConfigurationUidsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int MaxPerMachineInstancesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int MaxPerUserInstancesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int MaxTotalInstancesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] MetadataKeysField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PackagedApplicationIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PackagedApplicationTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PublishedNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SecureCmdLineArgumentsEnabledField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShortcutAddedToDesktopField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShortcutAddedToStartMenuField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StartMenuFolderField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] TagsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid UUIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int UidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UserFilterEnabledField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool VisibleField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WaitForPrinterCreationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WorkingDirectoryField;

        private bool constructedByName = false;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AdminFolderName {
            get {
                return this.AdminFolderNameField;
            }
            set {
                this.AdminFolderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AdminFolderUid {
            get {
                return this.AdminFolderUidField;
            }
            set {
                this.AdminFolderUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid[] AllAssociatedDesktopGroupUUIDs {
            get {
                return this.AllAssociatedDesktopGroupUUIDsField;
            }
            set {
                this.AllAssociatedDesktopGroupUUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] AllAssociatedDesktopGroupUids {
            get {
                return this.AllAssociatedDesktopGroupUidsField;
            }
            set {
                this.AllAssociatedDesktopGroupUidsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ApplicationName {
            get {
                return this.ApplicationNameField;
            }
            set {
                this.ApplicationNameField = value;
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
        public System.Guid[] AssociatedApplicationGroupUUIDs {
            get {
                return this.AssociatedApplicationGroupUUIDsField;
            }
            set {
                this.AssociatedApplicationGroupUUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] AssociatedApplicationGroupUids {
            get {
                return this.AssociatedApplicationGroupUidsField;
            }
            set {
                this.AssociatedApplicationGroupUidsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] AssociatedDesktopGroupPriorities {
            get {
                return this.AssociatedDesktopGroupPrioritiesField;
            }
            set {
                this.AssociatedDesktopGroupPrioritiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid[] AssociatedDesktopGroupUUIDs {
            get {
                return this.AssociatedDesktopGroupUUIDsField;
            }
            set {
                this.AssociatedDesktopGroupUUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] AssociatedDesktopGroupUids {
            get {
                return this.AssociatedDesktopGroupUidsField;
            }
            set {
                this.AssociatedDesktopGroupUidsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserFullNames {
            get {
                return this.AssociatedUserFullNamesField;
            }
            set {
                this.AssociatedUserFullNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserNames {
            get {
                return this.AssociatedUserNamesField;
            }
            set {
                this.AssociatedUserNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserSIDs {
            get {
                return this.AssociatedUserSIDsField;
            }
            set {
                this.AssociatedUserSIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserUPNs {
            get {
                return this.AssociatedUserUPNsField;
            }
            set {
                this.AssociatedUserUPNsField = value;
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
        public int[] ConfigurationSlotUids {
            get {
                return this.ConfigurationSlotUidsField;
            }
            set {
                this.ConfigurationSlotUidsField = value;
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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool DoNotEnumerate {
            get {
                return this.DoNotEnumerateField;
            }
            set {
                this.DoNotEnumerateField = value;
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
        public string HomeZoneName {
            get {
                return this.HomeZoneNameField;
            }
            set {
                this.HomeZoneNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool HomeZoneOnly {
            get {
                return this.HomeZoneOnlyField;
            }
            set {
                this.HomeZoneOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> HomeZoneUid {
            get {
                return this.HomeZoneUidField;
            }
            set {
                this.HomeZoneUidField = value;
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
        public System.Nullable<int> IconUid {
            get {
                return this.IconUidField;
            }
            set {
                this.IconUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IgnoreUserHomeZone {
            get {
                return this.IgnoreUserHomeZoneField;
            }
            set {
                this.IgnoreUserHomeZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool LocalLaunchDisabled {
            get {
                return this.LocalLaunchDisabledField;
            }
            set {
                this.LocalLaunchDisabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] MachineConfigurationNames {
            get {
                return this.MachineConfigurationNamesField;
            }
            set {
                this.MachineConfigurationNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] MachineConfigurationUids {
            get {
                return this.MachineConfigurationUidsField;
            }
            set {
                this.MachineConfigurationUidsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MaxPerMachineInstances {
            get {
                return this.MaxPerMachineInstancesField;
            }
            set {
                this.MaxPerMachineInstancesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MaxPerUserInstances {
            get {
                return this.MaxPerUserInstancesField;
            }
            set {
                this.MaxPerUserInstancesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MaxTotalInstances {
            get {
                return this.MaxTotalInstancesField;
            }
            set {
                this.MaxTotalInstancesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] MetadataKeys {
            get {
                return this.MetadataKeysField;
            }
            set {
                this.MetadataKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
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
        public string PackagedApplicationId {
            get {
                return this.PackagedApplicationIdField;
            }
            set {
                this.PackagedApplicationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PackagedApplicationType {
            get {
                return this.PackagedApplicationTypeField;
            }
            set {
                this.PackagedApplicationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PublishedName {
            get {
                return this.PublishedNameField;
            }
            set {
                this.PublishedNameField = value;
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
        public System.Guid UUID {
            get {
                return this.UUIDField;
            }
            set {
                this.UUIDField = value;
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
        public bool UserFilterEnabled {
            get {
                return this.UserFilterEnabledField;
            }
            set {
                this.UserFilterEnabledField = value;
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
        public string WorkingDirectory {
            get {
                return this.WorkingDirectoryField;
            }
            set {
                this.WorkingDirectoryField = value;
            }
        }

        /// <summary>
        /// Constructs a new Application.  This is not how to get an existing Application.  Use Get-BrokerApplicationDetail or Get-BrokerApplication -Filter... to get existing Application objects.
        /// </summary>
        /// <param name="val">
        /// The name for the Application.
        /// </param>
        public Application(String val)
        {
            this.Name = val;
            constructedByName = true;
        }

        /// <summary>
        /// Constructs a new Application.  This is not how to get an existing Application.  Use Get-BrokerApplicationDetail or Get-BrokerApplication -Filter... to get existing Application objects.
        /// </summary>
        /// <param name="val">
        /// The Uid for the Application.
        /// </param>
        public Application(Int32 val)
        {
            this.Uid = val;
        }


        /// <summary>
        /// Constructs a Application from a PSObject.  Use Get-BrokerApplicationDetail or Get-BrokerApplication -Filter... where the output is typed as Application in PowerShell (the default).  This UID based PSObject constructor is the relevant one.
        /// </summary>
        /// <param name="obj">
        /// The PSObject obj containing an 'Uid' property with a value of Int32 .
        /// </param>
        public Application(PSObject obj) 
        {
            IEnumerator<PSPropertyInfo> e;
            e = obj.Properties.Where(p=>p.Name.Equals("Uid")).GetEnumerator();
            if (e.MoveNext()) {
                PSPropertyInfo prop;
                prop=e.Current;
                if (prop.TypeNameOfValue == "System.Int32"){
                    Object val;
                    val = prop.Value;
                    if (val is PSObject) { val=((PSObject)prop.Value).BaseObject; }
                    this.Uid = (Int32)(val);
                    return;
                }
            }
            throw new ArgumentException(ErrorMessages.InvalidArgument, "Application");
        }

        /// <summary>
        /// Create an object representing an Application in another SDKs type system.
        /// </summary>
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (constructedByName) {
                var sdkRef = new SdkObjectReference();
                sdkRef.TypeName = "Application";
                sdkRef.PropertyName = "Name";
                sdkRef.IsUniqueId = false;
                sdkRef.PropertyValue = this.Name;
                return sdkRef; }

            var reference = new SdkObjectReference();
            reference.TypeName = "Application";
            reference.PropertyName = "Uid";
            reference.IsUniqueId = true;
            reference.PropertyValue = this.Uid;
            return reference;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApplicationGroup", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class ApplicationGroup : IReferenceableSdkObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private string AdminFolderNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int AdminFolderUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ApplicationGroupNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int[] AssociatedDesktopGroupPrioritiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid[] AssociatedDesktopGroupUUIDsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int[] AssociatedDesktopGroupUidsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] AssociatedUserFullNamesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] AssociatedUserNamesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] AssociatedUserSIDsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] AssociatedUserUPNsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EnabledField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RestrictToTagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ScopeReference[] ScopesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SessionSharingEnabledField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SingleAppPerSessionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] TagsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.Guid> TenantIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int TotalApplicationsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int TotalMachinesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int TotalMachinesWithTagRestrictionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid UUIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int UidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UserFilterEnabledField;
        

        private bool constructedByName = false;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AdminFolderName {
            get {
                return this.AdminFolderNameField;
            }
            set {
                this.AdminFolderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AdminFolderUid {
            get {
                return this.AdminFolderUidField;
            }
            set {
                this.AdminFolderUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ApplicationGroupName {
            get {
                return this.ApplicationGroupNameField;
            }
            set {
                this.ApplicationGroupNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] AssociatedDesktopGroupPriorities {
            get {
                return this.AssociatedDesktopGroupPrioritiesField;
            }
            set {
                this.AssociatedDesktopGroupPrioritiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid[] AssociatedDesktopGroupUUIDs {
            get {
                return this.AssociatedDesktopGroupUUIDsField;
            }
            set {
                this.AssociatedDesktopGroupUUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] AssociatedDesktopGroupUids {
            get {
                return this.AssociatedDesktopGroupUidsField;
            }
            set {
                this.AssociatedDesktopGroupUidsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserFullNames {
            get {
                return this.AssociatedUserFullNamesField;
            }
            set {
                this.AssociatedUserFullNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserNames {
            get {
                return this.AssociatedUserNamesField;
            }
            set {
                this.AssociatedUserNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserSIDs {
            get {
                return this.AssociatedUserSIDsField;
            }
            set {
                this.AssociatedUserSIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserUPNs {
            get {
                return this.AssociatedUserUPNsField;
            }
            set {
                this.AssociatedUserUPNsField = value;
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
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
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
        public string RestrictToTag {
            get {
                return this.RestrictToTagField;
            }
            set {
                this.RestrictToTagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ScopeReference[] Scopes {
            get {
                return this.ScopesField;
            }
            set {
                this.ScopesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool SessionSharingEnabled {
            get {
                return this.SessionSharingEnabledField;
            }
            set {
                this.SessionSharingEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool SingleAppPerSession {
            get {
                return this.SingleAppPerSessionField;
            }
            set {
                this.SingleAppPerSessionField = value;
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
        public System.Nullable<System.Guid> TenantId {
            get {
                return this.TenantIdField;
            }
            set {
                this.TenantIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TotalApplications {
            get {
                return this.TotalApplicationsField;
            }
            set {
                this.TotalApplicationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TotalMachines {
            get {
                return this.TotalMachinesField;
            }
            set {
                this.TotalMachinesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TotalMachinesWithTagRestriction {
            get {
                return this.TotalMachinesWithTagRestrictionField;
            }
            set {
                this.TotalMachinesWithTagRestrictionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid UUID {
            get {
                return this.UUIDField;
            }
            set {
                this.UUIDField = value;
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
        public bool UserFilterEnabled {
            get {
                return this.UserFilterEnabledField;
            }
            set {
                this.UserFilterEnabledField = value;
            }
        }
        
        /// <summary>
        /// Constructs a new ApplicationGroup.  This is not how to get an existing ApplicationGroup.  Use Get-BrokerApplicationGroupDetail or Get-BrokerApplicationGroup -Filter... to get existing ApplicationGroup objects.
        /// </summary>
        /// <param name="val">
        /// The name for the ApplicationGroup.
        /// </param>
        public ApplicationGroup(String val)
        {
            this.Name = val;
            constructedByName = true;
        }

        /// <summary>
        /// Constructs a new ApplicationGroup.  This is not how to get an existing ApplicationGroup.  Use Get-BrokerApplicationGroupDetail or Get-BrokerApplicationGroup -Filter... to get existing ApplicationGroup objects.
        /// </summary>
        /// <param name="val">
        /// The Uid for the ApplicationGroup.
        /// </param>
        public ApplicationGroup(Int32 val)
        {
            this.Uid = val;
        }


        /// <summary>
        /// Constructs a ApplicationGroup from a PSObject.  Use Get-BrokerApplicationGroupDetail or Get-BrokerApplicationGroup -Filter... where the output is typed as ApplicationGroup in PowerShell (the default).  This UID based PSObject constructor is the relevant one.
        /// </summary>
        /// <param name="obj">
        /// The PSObject obj containing an 'Uid' property with a value of Int32 .
        /// </param>
        public ApplicationGroup(PSObject obj) 
        {
            IEnumerator<PSPropertyInfo> e;
            e = obj.Properties.Where(p=>p.Name.Equals("Uid")).GetEnumerator();
            if (e.MoveNext()) {
                PSPropertyInfo prop;
                prop=e.Current;
                if (prop.TypeNameOfValue == "System.Int32"){
                    Object val;
                    val = prop.Value;
                    if (val is PSObject) { val=((PSObject)prop.Value).BaseObject; }
                    this.Uid = (Int32)(val);
                    return;
                }
            }
            throw new ArgumentException(ErrorMessages.InvalidArgument, "ApplicationGroup");
        }

        /// <summary>
        /// Create an object representing an ApplicationGroup in another SDKs type system.
        /// </summary>
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (constructedByName) {
                var sdkRef = new SdkObjectReference();
                sdkRef.TypeName = "ApplicationGroup";
                sdkRef.PropertyName = "Name";
                sdkRef.IsUniqueId = false;
                sdkRef.PropertyValue = this.Name;
                return sdkRef; }

            var reference = new SdkObjectReference();
            reference.TypeName = "ApplicationGroup";
            reference.PropertyName = "Uid";
            reference.IsUniqueId = true;
            reference.PropertyValue = this.Uid;
            return reference;
        }
    }
}
