using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.Management.Automation;
namespace Obrotro.Broker.Admin.SDK
{
    [Serializable]
    [DataContract(Name = "RebootScheduleV2", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    public class RebootScheduleV2 : IReferenceableSdkObject {
        
        [OptionalField()]
        private bool ActiveField;
        
        [OptionalField()]
        private System.Nullable<RebootScheduleDays> DayField;
        
        [OptionalField()]
        private System.Nullable<RebootScheduleDays> DayInMonthField;
        
        [OptionalField()]
        private string DescriptionField;
        
        [OptionalField()]
        private string DesktopGroupNameField;
        
        [OptionalField()]
        private int DesktopGroupUidField;
        
        [OptionalField()]
        private bool EnabledField;
        
        [OptionalField()]
        private RebootScheduleFrequency FrequencyField;
        
        [OptionalField()]
        private int FrequencyFactorField;
        
        [OptionalField()]
        private bool IgnoreMaintenanceModeField;
        
        [OptionalField()]
        private int MaxOvertimeStartMinsField;
        
        [OptionalField()]
        private string[] MetadataKeysField;
        
        [OptionalField()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        [OptionalField()]
        private string NameField;
        
        [OptionalField()]
        private int RebootDurationField;
        
        [OptionalField()]
        private string RestrictToTagField;
        
        [OptionalField()]
        private string StartDateField;
        
        [OptionalField()]
        private System.TimeSpan StartTimeField;
        
        [OptionalField()]
        private int UidField;
        
        [OptionalField()]
        private bool UseNaturalRebootField;
        
        [OptionalField()]
        private int WarningDurationField;
        
        [OptionalField()]
        private string WarningMessageField;
        
        [OptionalField()]
        private int WarningRepeatIntervalField;
        
        [OptionalField()]
        private string WarningTitleField;
        
        [OptionalField()]
        private System.Nullable<RebootScheduleWeeks> WeekInMonthField;
        
        private bool constructedByName;

        [DataMember(EmitDefaultValue=false)]
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                this.ActiveField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.Nullable<RebootScheduleDays> Day {
            get {
                return this.DayField;
            }
            set {
                this.DayField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.Nullable<RebootScheduleDays> DayInMonth {
            get {
                return this.DayInMonthField;
            }
            set {
                this.DayInMonthField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string DesktopGroupName {
            get {
                return this.DesktopGroupNameField;
            }
            set {
                this.DesktopGroupNameField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public RebootScheduleFrequency Frequency {
            get {
                return this.FrequencyField;
            }
            set {
                this.FrequencyField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int FrequencyFactor {
            get {
                return this.FrequencyFactorField;
            }
            set {
                this.FrequencyFactorField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public bool IgnoreMaintenanceMode {
            get {
                return this.IgnoreMaintenanceModeField;
            }
            set {
                this.IgnoreMaintenanceModeField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int MaxOvertimeStartMins {
            get {
                return this.MaxOvertimeStartMinsField;
            }
            set {
                this.MaxOvertimeStartMinsField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string[] MetadataKeys {
            get {
                return this.MetadataKeysField;
            }
            set {
                this.MetadataKeysField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int RebootDuration {
            get {
                return this.RebootDurationField;
            }
            set {
                this.RebootDurationField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string RestrictToTag {
            get {
                return this.RestrictToTagField;
            }
            set {
                this.RestrictToTagField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.TimeSpan StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public bool UseNaturalReboot {
            get {
                return this.UseNaturalRebootField;
            }
            set {
                this.UseNaturalRebootField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int WarningDuration {
            get {
                return this.WarningDurationField;
            }
            set {
                this.WarningDurationField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string WarningMessage {
            get {
                return this.WarningMessageField;
            }
            set {
                this.WarningMessageField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int WarningRepeatInterval {
            get {
                return this.WarningRepeatIntervalField;
            }
            set {
                this.WarningRepeatIntervalField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string WarningTitle {
            get {
                return this.WarningTitleField;
            }
            set {
                this.WarningTitleField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.Nullable<RebootScheduleWeeks> WeekInMonth {
            get {
                return this.WeekInMonthField;
            }
            set {
                this.WeekInMonthField = value;
            }
        }

        public RebootScheduleV2(string val) {
            Name = val;
            constructedByName = true;
        }
        
        public RebootScheduleV2(int val) {
            Uid = val;
        }

        public RebootScheduleV2(System.Management.Automation.PSObject obj) {
            var uidProperty = (from p in obj.Properties where p.Name.Equals("Uid") select p).FirstOrDefault();
            if (uidProperty != null && uidProperty.TypeNameOfValue == "System.Int32") {
                Object uidValue = uidProperty.Value;
                if (uidValue is System.Management.Automation.PSObject) {
                    uidValue = (uidValue as System.Management.Automation.PSObject).BaseObject;
                }
                Uid = (int)uidValue;
            } else {
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "RebootScheduleV2");
            }
        }
        
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            if (this.constructedByName) {
                return new SdkObjectReference() {
                        TypeName = "RebootScheduleV2",
                        PropertyName = "Name",
                        IsUniqueId = false,
                        PropertyValue = Name
                    };
            }
            else {
                return new SdkObjectReference() {
                        TypeName = "RebootScheduleV2",
                        PropertyName = "Uid",
                        IsUniqueId = true,
                        PropertyValue = Uid
                    };
            }
        }
    }
}
