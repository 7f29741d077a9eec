/*
 * Defines serializable data contracts for five broker administration objects: power time schemes,
 * private desktops, reboot schedules, scopes and scoped objects. Each is a set of optional
 * properties that data contract serialization writes only when they differ from their type's
 * default. Every class can be built from one identifying value or from a PowerShell PSObject. Each
 * implements IReferenceableSdkObject, so an instance can be turned into an SdkObjectReference that
 * names the property identifying it. In the first three classes a private constructedByName flag,
 * set only by the string constructor, decides whether that reference uses the name-like property
 * or the integer one, so the constructor chosen fixes the kind of reference produced later. The
 * PSObject constructors share one pattern: take the first property with the exact identifying
 * name, require an exact value type name, unwrap a nested PSObject, assign the value, and
 * otherwise throw ArgumentException.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Management.Automation;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Holds a power time scheme's settings and can be referenced either by Uid or by Name; the
    /// DataContract attribute fixes the serialized type name and namespace, and DebuggerStepThrough
    /// makes the debugger step over these members.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PowerTimeScheme", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class PowerTimeScheme : IReferenceableSdkObject {
        
        /// <summary>
        /// Each backing field is marked OptionalField, so formatter-based deserialization of a
        /// stream that lacks it leaves the field at its default instead of failing; the DataMember
        /// attributes sit on the properties, so data contract serialization reads and writes
        /// through the accessors.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private TimeSchemeDays DaysOfWeekField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private int DesktopGroupUidField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string DisplayNameField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string NameField;
        
        /// <summary>
        /// PeakHalfHours, PeakHours and the two pool size arrays have no length or content checks
        /// anywhere in this class, and nothing relates one array to another.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private bool[] PeakHalfHoursField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private bool[] PeakHoursField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private int[] PoolSizeField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private int[] PoolSizeHalfHoursField;
        
        /// <summary>
        /// Being nullable, this distinguishes unset (null, omitted when serializing) from false,
        /// which is a real value and is written, unlike a plain bool.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> PoolUsingPercentageField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private int UidField;
        
        /// <summary>
        /// Set only by the string constructor and read only by GenSdkObjectReference; it has no
        /// DataMember attribute, so data contract serialization neither writes nor restores it, and
        /// a deserialized instance has false.
        /// </summary>
        private bool constructedByName = false;
        
        /// <summary>
        /// With EmitDefaultValue=false the enum is left out when it holds its zero value, and a
        /// reader gets that same zero back by default.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public TimeSchemeDays DaysOfWeek {
            get {
                return this.DaysOfWeekField;
            }
            set {
                this.DaysOfWeekField = value;
            }
        }
        
        /// <summary>
        /// A value of 0 is not written because 0 is int's default; a receiver sees 0 either way.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        /// <summary>
        /// The setter keeps the caller's dictionary reference rather than a copy, so later changes
        /// to that dictionary show through this property; a null map is omitted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// The setter stores the caller's array reference, so changes made to the array after
        /// assignment are visible here and are what gets serialized.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool[] PeakHalfHours {
            get {
                return this.PeakHalfHoursField;
            }
            set {
                this.PeakHalfHoursField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool[] PeakHours {
            get {
                return this.PeakHoursField;
            }
            set {
                this.PeakHoursField = value;
            }
        }
        
        /// <summary>
        /// Same reference sharing as the peak arrays; a null array is omitted and an empty one is
        /// written.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] PoolSize {
            get {
                return this.PoolSizeField;
            }
            set {
                this.PoolSizeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] PoolSizeHalfHours {
            get {
                return this.PoolSizeHalfHoursField;
            }
            set {
                this.PoolSizeHalfHoursField = value;
            }
        }
        
        /// <summary>
        /// Null means the mode is unstated and is not emitted; only an explicit true or false
        /// travels.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> PoolUsingPercentage {
            get {
                return this.PoolUsingPercentageField;
            }
            set {
                this.PoolUsingPercentageField = value;
            }
        }
        
        /// <summary>
        /// Set by the int and PSObject constructors; when it is the identity, GenSdkObjectReference
        /// sends it with IsUniqueId true. A Uid of 0 is skipped on serialization but still appears
        /// as 0 in a reference.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
        
        /// <summary>
        /// Sets Name and marks the instance as name-identified, so GenSdkObjectReference later
        /// yields a Name reference with IsUniqueId false while Uid stays 0; a null val is stored as
        /// is and is not rejected.
        /// </summary>
        public PowerTimeScheme(string val)
        {
            Name = val;
            constructedByName = true;
        }
        
        /// <summary>
        /// Leaves constructedByName false, so the reference uses Uid: new PowerTimeScheme(7) yields
        /// PropertyName "Uid", PropertyValue 7 and IsUniqueId true.
        /// </summary>
        public PowerTimeScheme(int val)
        {
            Uid = val;
        }
        
        /// <summary>
        /// Accepts only a PSObject with a property whose name equals "Uid" exactly (string Equals,
        /// case-sensitive) and whose TypeNameOfValue is the string "System.Int32"; an object
        /// carrying Uid 42 gives Uid 42. A null obj fails at obj.Properties with a
        /// NullReferenceException.
        /// </summary>
        public PowerTimeScheme(System.Management.Automation.PSObject obj)
        {
            // The loop body always returns or throws, so only the first matching property is
            // examined and any later duplicate is ignored; with no match the body never runs and
            // the exception after the loop fires.
            foreach (PSPropertyInfo property in obj.Properties.Where(p => p.Name.Equals("Uid")))
            {
                if (property.TypeNameOfValue == "System.Int32")
                {
                    var val = property.Value;
                    // The value may itself be a PSObject wrapper; casting that wrapper straight to
                    // int would throw InvalidCastException, so its BaseObject is unboxed instead.
                    if (val is System.Management.Automation.PSObject)
                    {
                        val = ((System.Management.Automation.PSObject)property.Value).BaseObject;
                    }
                    this.Uid = (int)val;
                    return;
                }
                // A Uid property with any other type name, such as "System.Int64" or
                // "System.String", is rejected here rather than converted.
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "PowerTimeScheme");
            }
            // Reached when no property is named Uid; the second argument is the type name, not the
            // name of the obj parameter.
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "PowerTimeScheme");
        }
        
        /// <summary>
        /// Retrieves an SDK reference to the current object.
        /// </summary>
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            // As an explicit interface implementation this is callable only through an
            // IReferenceableSdkObject reference. The branch follows the constructor used, not
            // which properties hold values: a scheme built by name gives a Name reference even if
            // Uid was set later.
            if (constructedByName)
            {
                return new SdkObjectReference() {TypeName = "PowerTimeScheme", PropertyName = "Name", IsUniqueId = false, PropertyValue = this.Name};
            }
            else
            {
                // The int Uid is boxed into PropertyValue, and IsUniqueId true marks it as an
                // identity value rather than a name.
                return new SdkObjectReference() {TypeName = "PowerTimeScheme", PropertyName = "Uid", IsUniqueId = true, PropertyValue = this.Uid};
            }
        }
    }
    
    /// <summary>
    /// Describes one machine record that can be referenced by Uid or MachineName; its status
    /// properties are independent values, and no rules between them are enforced here.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PrivateDesktop", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class PrivateDesktop : IReferenceableSdkObject {
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string AgentVersionField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string AssignedClientNameField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string AssignedIPAddressField;
        
        /// <summary>
        /// The nullable fields (ColorDepth, HypervisorConnectionUid, IconUid, the last
        /// deregistration and hosting update values, SecureIcaRequired) use null for unset and are
        /// omitted only then; the non-nullable enums, ints and bools are omitted when zero or
        /// false.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<ColorDepth> ColorDepthField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string ControllerDNSNameField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string DNSNameField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        /// <summary>
        /// DesktopGroupUid is plain data here; the reference for this class never uses it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private int DesktopGroupUidField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string HostedMachineIdField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string HostedMachineNameField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string HostingServerNameField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> HypervisorConnectionUidField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string IPAddressField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IconUidField;
        
        /// <summary>
        /// InMaintenanceMode, IsAssigned and WillShutdownAfterUse are not written when false, and a
        /// reader gets false back by default.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private bool InMaintenanceModeField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private bool IsAssignedField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<DeregistrationReason> LastDeregistrationReasonField;
        
        /// <summary>
        /// Null is omitted; any set DateTime, including DateTime.MinValue, is non-null and is
        /// written.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastDeregistrationTimeField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastHostingUpdateTimeField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string MachineNameField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string OSTypeField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string OSVersionField;
        
        /// <summary>
        /// PowerState and RegistrationState are non-nullable, so their zero enum value is never
        /// emitted and cannot be told apart from an absent value.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private PowerState PowerStateField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string PublishedNameField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private RegistrationState RegistrationStateField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string SIDField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SecureIcaRequiredField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private int UidField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private bool WillShutdownAfterUseField;
        
        /// <summary>
        /// Same role as in PowerTimeScheme: only the string constructor sets it, and only
        /// GenSdkObjectReference reads it.
        /// </summary>
        private bool constructedByName = false;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AgentVersion {
            get {
                return this.AgentVersionField;
            }
            set {
                this.AgentVersionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AssignedClientName {
            get {
                return this.AssignedClientNameField;
            }
            set {
                this.AssignedClientNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AssignedIPAddress {
            get {
                return this.AssignedIPAddressField;
            }
            set {
                this.AssignedIPAddressField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<ColorDepth> ColorDepth {
            get {
                return this.ColorDepthField;
            }
            set {
                this.ColorDepthField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ControllerDNSName {
            get {
                return this.ControllerDNSNameField;
            }
            set {
                this.ControllerDNSNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DNSName {
            get {
                return this.DNSNameField;
            }
            set {
                this.DNSNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HostedMachineId {
            get {
                return this.HostedMachineIdField;
            }
            set {
                this.HostedMachineIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HostedMachineName {
            get {
                return this.HostedMachineNameField;
            }
            set {
                this.HostedMachineNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HostingServerName {
            get {
                return this.HostingServerNameField;
            }
            set {
                this.HostingServerNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> HypervisorConnectionUid {
            get {
                return this.HypervisorConnectionUidField;
            }
            set {
                this.HypervisorConnectionUidField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string IPAddress {
            get {
                return this.IPAddressField;
            }
            set {
                this.IPAddressField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> IconUid {
            get {
                return this.IconUidField;
            }
            set {
                this.IconUidField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool InMaintenanceMode {
            get {
                return this.InMaintenanceModeField;
            }
            set {
                this.InMaintenanceModeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsAssigned {
            get {
                return this.IsAssignedField;
            }
            set {
                this.IsAssignedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<DeregistrationReason> LastDeregistrationReason {
            get {
                return this.LastDeregistrationReasonField;
            }
            set {
                this.LastDeregistrationReasonField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastDeregistrationTime {
            get {
                return this.LastDeregistrationTimeField;
            }
            set {
                this.LastDeregistrationTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastHostingUpdateTime {
            get {
                return this.LastHostingUpdateTimeField;
            }
            set {
                this.LastHostingUpdateTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                this.MachineNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSType {
            get {
                return this.OSTypeField;
            }
            set {
                this.OSTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSVersion {
            get {
                return this.OSVersionField;
            }
            set {
                this.OSVersionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public PowerState PowerState {
            get {
                return this.PowerStateField;
            }
            set {
                this.PowerStateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PublishedName {
            get {
                return this.PublishedNameField;
            }
            set {
                this.PublishedNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public RegistrationState RegistrationState {
            get {
                return this.RegistrationStateField;
            }
            set {
                this.RegistrationStateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SID {
            get {
                return this.SIDField;
            }
            set {
                this.SIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> SecureIcaRequired {
            get {
                return this.SecureIcaRequiredField;
            }
            set {
                this.SecureIcaRequiredField = value;
            }
        }
        
        /// <summary>
        /// Written only when non-zero; it is the identity used by the int and PSObject
        /// constructors.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool WillShutdownAfterUse {
            get {
                return this.WillShutdownAfterUseField;
            }
            set {
                this.WillShutdownAfterUseField = value;
            }
        }
        
        /// <summary>
        /// The name form goes into MachineName, not a Name property, and the later reference names
        /// MachineName with IsUniqueId false; Uid stays 0.
        /// </summary>
        public PrivateDesktop(string val)
        {
            MachineName = val;
            constructedByName = true;
        }
        
        /// <summary>
        /// new PrivateDesktop(12) gives Uid 12 and a reference with PropertyName "Uid",
        /// PropertyValue 12 and IsUniqueId true.
        /// </summary>
        public PrivateDesktop(int val)
        {
            Uid = val;
        }
        
        /// <summary>
        /// Same acceptance rule as PowerTimeScheme: only a property named exactly "Uid" whose
        /// TypeNameOfValue is "System.Int32" is taken.
        /// </summary>
        public PrivateDesktop(System.Management.Automation.PSObject obj)
        {
            // Only the first property named Uid decides the outcome, since every path through the
            // body leaves the constructor.
            foreach (PSPropertyInfo property in obj.Properties.Where(p => p.Name.Equals("Uid")))
            {
                if (property.TypeNameOfValue == "System.Int32")
                {
                    var val = property.Value;
                    // Unwraps a nested PSObject so the unboxing cast sees the underlying boxed
                    // int.
                    if (val is System.Management.Automation.PSObject)
                    {
                        val = ((System.Management.Automation.PSObject)property.Value).BaseObject;
                    }
                    this.Uid = (int)val;
                    return;
                }
                // Thrown when Uid exists but reports a type name other than "System.Int32".
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "PrivateDesktop");
            }
            // Thrown when obj has no property named Uid.
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "PrivateDesktop");
        }
        
        /// <summary>
        /// Retrieves an SDK reference to the current object.
        /// </summary>
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            // Name-built instances reference MachineName with IsUniqueId false; every other
            // instance references Uid with IsUniqueId true.
            if (constructedByName)
            {
                return new SdkObjectReference() {TypeName = "PrivateDesktop", PropertyName = "MachineName", IsUniqueId = false, PropertyValue = this.MachineName};
            }
            else
            {
                return new SdkObjectReference() {TypeName = "PrivateDesktop", PropertyName = "Uid", IsUniqueId = true, PropertyValue = this.Uid};
            }
        }
    }
    
    /// <summary>
    /// Describes a reboot schedule identified through its desktop group: the reference it produces
    /// names DesktopGroupUid or DesktopGroupName, and the class has no Uid of its own.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RebootSchedule", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class RebootSchedule : IReferenceableSdkObject {
        
        [global::System.Runtime.Serialization.OptionalField()]
        private bool ActiveField;
        
        /// <summary>
        /// Day is nullable, so an unset day is omitted while any set enum value, zero included, is
        /// written; Frequency below is not nullable and its zero value is omitted.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<RebootScheduleDays> DayField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string DesktopGroupNameField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private int DesktopGroupUidField;
        
        /// <summary>
        /// Enabled and Active are separate flags with no link enforced between them; false is
        /// omitted for both.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private bool EnabledField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private RebootScheduleFrequency FrequencyField;
        
        /// <summary>
        /// RebootDuration, WarningDuration and WarningRepeatInterval are plain ints with no unit or
        /// range check here; 0 is not written.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private int RebootDurationField;
        
        /// <summary>
        /// TimeSpan's default is TimeSpan.Zero, so a start time of exactly zero is omitted and
        /// reads back as zero.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan StartTimeField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private int WarningDurationField;
        
        /// <summary>
        /// WarningMessage and WarningTitle are free text; null is omitted and an empty string is
        /// written.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private string WarningMessageField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private int WarningRepeatIntervalField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string WarningTitleField;
        
        /// <summary>
        /// Chooses between a DesktopGroupName reference and a DesktopGroupUid reference; only the
        /// string constructor sets it.
        /// </summary>
        private bool constructedByName = false;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                this.ActiveField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<RebootScheduleDays> Day {
            get {
                return this.DayField;
            }
            set {
                this.DayField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DesktopGroupName {
            get {
                return this.DesktopGroupNameField;
            }
            set {
                this.DesktopGroupNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public RebootScheduleFrequency Frequency {
            get {
                return this.FrequencyField;
            }
            set {
                this.FrequencyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int RebootDuration {
            get {
                return this.RebootDurationField;
            }
            set {
                this.RebootDurationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.TimeSpan StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int WarningDuration {
            get {
                return this.WarningDurationField;
            }
            set {
                this.WarningDurationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string WarningMessage {
            get {
                return this.WarningMessageField;
            }
            set {
                this.WarningMessageField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int WarningRepeatInterval {
            get {
                return this.WarningRepeatIntervalField;
            }
            set {
                this.WarningRepeatIntervalField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string WarningTitle {
            get {
                return this.WarningTitleField;
            }
            set {
                this.WarningTitleField = value;
            }
        }
        
        /// <summary>
        /// Identifies the schedule by desktop group name with IsUniqueId false in the reference;
        /// DesktopGroupUid stays 0.
        /// </summary>
        public RebootSchedule(string val)
        {
            DesktopGroupName = val;
            constructedByName = true;
        }
        
        /// <summary>
        /// The int given is the desktop group's uid: new RebootSchedule(5) yields PropertyName
        /// "DesktopGroupUid", PropertyValue 5 and IsUniqueId true.
        /// </summary>
        public RebootSchedule(int val)
        {
            DesktopGroupUid = val;
        }
        
        /// <summary>
        /// Looks for a property named exactly "DesktopGroupUid" (not "Uid") with TypeNameOfValue
        /// "System.Int32"; a PSObject carrying only Uid is rejected.
        /// </summary>
        public RebootSchedule(System.Management.Automation.PSObject obj)
        {
            // Only the first matching property is examined, since the body always returns or
            // throws.
            foreach (PSPropertyInfo property in obj.Properties.Where(p => p.Name.Equals("DesktopGroupUid")))
            {
                if (property.TypeNameOfValue == "System.Int32")
                {
                    var val = property.Value;
                    // A wrapped value is unwrapped to its BaseObject before the unboxing cast,
                    // which would otherwise throw InvalidCastException.
                    if (val is System.Management.Automation.PSObject)
                    {
                        val = ((System.Management.Automation.PSObject)property.Value).BaseObject;
                    }
                    this.DesktopGroupUid = (int)val;
                    return;
                }
                // Thrown when DesktopGroupUid exists but reports any type name other than
                // "System.Int32".
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "RebootSchedule");
            }
            // Thrown when obj has no DesktopGroupUid property.
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "RebootSchedule");
        }
        
        /// <summary>
        /// Retrieves an SDK reference to the current object.
        /// </summary>
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            // The choice follows the constructor: name-built gives DesktopGroupName with
            // IsUniqueId false, and otherwise DesktopGroupUid with IsUniqueId true, even when it
            // is 0.
            if (constructedByName)
            {
                return new SdkObjectReference() {TypeName = "RebootSchedule", PropertyName = "DesktopGroupName", IsUniqueId = false, PropertyValue = this.DesktopGroupName};
            }
            else
            {
                // DesktopGroupUid is boxed into PropertyValue.
                return new SdkObjectReference() {TypeName = "RebootSchedule", PropertyName = "DesktopGroupUid", IsUniqueId = true, PropertyValue = this.DesktopGroupUid};
            }
        }
    }
    
    /// <summary>
    /// Holds a single string that may be a scope name or an id; with no constructedByName flag,
    /// both forms are treated the same.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Scope", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Scope : IReferenceableSdkObject {
        
        /// <summary>
        /// The only data member; a null value is omitted on serialization.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private string ScopeNameOrIdField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ScopeNameOrId {
            get {
                return this.ScopeNameOrIdField;
            }
            set {
                this.ScopeNameOrIdField = value;
            }
        }
        
        /// <summary>
        /// Stores val unchanged, null included; there is no int constructor and no flag to set.
        /// </summary>
        public Scope(string val)
        {
            ScopeNameOrId = val;
        }
        
        /// <summary>
        /// Requires a property named exactly "ScopeNameOrId" whose TypeNameOfValue is
        /// "System.String"; any other type name is rejected.
        /// </summary>
        public Scope(System.Management.Automation.PSObject obj)
        {
            // Only the first matching property counts; every path through the loop body leaves the
            // constructor.
            foreach (PSPropertyInfo property in obj.Properties.Where(p => p.Name.Equals("ScopeNameOrId")))
            {
                if (property.TypeNameOfValue == "System.String")
                {
                    var val = property.Value;
                    // A wrapped string is unwrapped to its BaseObject so that the cast to string
                    // succeeds.
                    if (val is System.Management.Automation.PSObject)
                    {
                        val = ((System.Management.Automation.PSObject)property.Value).BaseObject;
                    }
                    this.ScopeNameOrId = (string)val;
                    return;
                }
                // Thrown when ScopeNameOrId reports a type other than "System.String".
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "Scope");
            }
            // Thrown when obj has no ScopeNameOrId property.
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "Scope");
        }
        
        /// <summary>
        /// Retrieves an SDK reference to the current object.
        /// </summary>
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            // IsUniqueId is always true, whatever the string holds, even a name; a null
            // ScopeNameOrId goes into PropertyValue as null.
            return new SdkObjectReference() {TypeName = "Scope", PropertyName = "ScopeNameOrId", IsUniqueId = true, PropertyValue = this.ScopeNameOrId};
        }
    }
    
    /// <summary>
    /// Ties an object to a scope; the only identity handled here is the nullable ScopeId, so
    /// references point at the scope and not at ObjectId.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ScopedObject", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class ScopedObject : IReferenceableSdkObject {
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string ObjectIdField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string ObjectNameField;
        
        /// <summary>
        /// ObjectType is a non-nullable enum, so its zero value is omitted when serializing.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private ScopedObjectType ObjectTypeField;
        
        /// <summary>
        /// Null means no scope and is omitted; Guid.Empty is a non-null value and is written.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.Guid> ScopeIdField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string ScopeNameField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ObjectId {
            get {
                return this.ObjectIdField;
            }
            set {
                this.ObjectIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ObjectName {
            get {
                return this.ObjectNameField;
            }
            set {
                this.ObjectNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ScopedObjectType ObjectType {
            get {
                return this.ObjectTypeField;
            }
            set {
                this.ObjectTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> ScopeId {
            get {
                return this.ScopeIdField;
            }
            set {
                this.ScopeIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ScopeName {
            get {
                return this.ScopeNameField;
            }
            set {
                this.ScopeNameField = value;
            }
        }
        
        /// <summary>
        /// Accepts null, which leaves ScopeId null and makes the reference carry a null
        /// PropertyValue.
        /// </summary>
        public ScopedObject(System.Nullable<System.Guid> val)
        {
            ScopeId = val;
        }
        
        /// <summary>
        /// Takes only a property named exactly "ScopeId" whose TypeNameOfValue is the exact string
        /// "System.Guid?"; any other reported type name is rejected.
        /// </summary>
        public ScopedObject(System.Management.Automation.PSObject obj)
        {
            // The first property named ScopeId decides the result; later ones are never looked at.
            foreach (PSPropertyInfo property in obj.Properties.Where(p => p.Name.Equals("ScopeId")))
            {
                if (property.TypeNameOfValue == "System.Guid?")
                {
                    var val = property.Value;
                    // Unwraps a nested PSObject so that the cast below sees the boxed Guid.
                    if (val is System.Management.Automation.PSObject)
                    {
                        val = ((System.Management.Automation.PSObject)property.Value).BaseObject;
                    }
                    // A boxed Guid unboxes to Guid? and a null value gives a null ScopeId; a value
                    // of any other type throws InvalidCastException.
                    this.ScopeId = (Nullable<System.Guid>)val;
                    return;
                }
                // Thrown when ScopeId is present with a different type name.
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "ScopedObject");
            }
            // Thrown when obj has no ScopeId property.
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "ScopedObject");
        }
        
        /// <summary>
        /// Retrieves an SDK reference to the current object.
        /// </summary>
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            // Always a ScopeId reference with IsUniqueId true; a set Guid is boxed as a Guid, and
            // an unset one gives a null PropertyValue.
            return new SdkObjectReference() {TypeName = "ScopedObject", PropertyName = "ScopeId", IsUniqueId = true, PropertyValue = this.ScopeId};
        }
    }
}
