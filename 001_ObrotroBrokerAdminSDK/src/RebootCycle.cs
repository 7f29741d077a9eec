using System.Linq;
using Obrotro.Broker.Admin.SDK.Attributes;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RebootCycle", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class RebootCycle : IReferenceableSdkObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private string CatalogNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> CatalogUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DesktopGroupNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int DesktopGroupUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> EndTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IgnoreMaintenanceModeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int MachinesCompletedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int MachinesFailedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int MachinesInProgressField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int MachinesPendingField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int MachinesSkippedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int RebootDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RebootScheduleNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> RebootScheduleUidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RestrictToTagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime StartTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RebootCycleState StateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long UidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int WarningDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WarningMessageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int WarningRepeatIntervalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WarningTitleField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CatalogName {
            get {
                return this.CatalogNameField;
            }
            set {
                this.CatalogNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> CatalogUid {
            get {
                return this.CatalogUidField;
            }
            set {
                this.CatalogUidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DesktopGroupName {
            get {
                return this.DesktopGroupNameField;
            }
            set {
                this.DesktopGroupNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                this.EndTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IgnoreMaintenanceMode {
            get {
                return this.IgnoreMaintenanceModeField;
            }
            set {
                this.IgnoreMaintenanceModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MachinesCompleted {
            get {
                return this.MachinesCompletedField;
            }
            set {
                this.MachinesCompletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MachinesFailed {
            get {
                return this.MachinesFailedField;
            }
            set {
                this.MachinesFailedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MachinesInProgress {
            get {
                return this.MachinesInProgressField;
            }
            set {
                this.MachinesInProgressField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MachinesPending {
            get {
                return this.MachinesPendingField;
            }
            set {
                this.MachinesPendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MachinesSkipped {
            get {
                return this.MachinesSkippedField;
            }
            set {
                this.MachinesSkippedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int RebootDuration {
            get {
                return this.RebootDurationField;
            }
            set {
                this.RebootDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RebootScheduleName {
            get {
                return this.RebootScheduleNameField;
            }
            set {
                this.RebootScheduleNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> RebootScheduleUid {
            get {
                return this.RebootScheduleUidField;
            }
            set {
                this.RebootScheduleUidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RestrictToTag {
            get {
                return this.RestrictToTagField;
            }
            set {
                this.RestrictToTagField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public RebootCycleState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public long Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int WarningDuration {
            get {
                return this.WarningDurationField;
            }
            set {
                this.WarningDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string WarningMessage {
            get {
                return this.WarningMessageField;
            }
            set {
                this.WarningMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int WarningRepeatInterval {
            get {
                return this.WarningRepeatIntervalField;
            }
            set {
                this.WarningRepeatIntervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string WarningTitle {
            get {
                return this.WarningTitleField;
            }
            set {
                this.WarningTitleField = value;
            }
        }

        public RebootCycle(long val)
        {
            Uid = val;
        }
    
        public RebootCycle(int val) : this((long)val)
        {
        }

        public RebootCycle(PSObject obj) {
            foreach (var p in obj.Properties.Where(p => p.Name.Equals("Uid"))) {
                if (p.TypeNameOfValue == "System.Int64") {
                    var uid = p.Value;
                    if (uid is PSObject) {
                        uid = ((PSObject)p.Value).BaseObject;
                    }
                    Uid = (long)uid;
                    return;
                }
                else {
                    throw new System.ArgumentException(ErrorMessages.InvalidArgument, "RebootCycle");
                }
            }
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "RebootCycle");
        }
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            // Return a object reference that by SDK standard "Uid" is lookup property name and its value
            return (new SdkObjectReference { TypeName = "RebootCycle", PropertyName = "Uid", IsUniqueId = true, PropertyValue = Uid });
        }
    }
}
