namespace Obrotro.Broker.Admin.SDK
{    
    using  System;
    using  System.Linq;
    using  System.Management.Automation;
    using  System.CodeDom.Compiler;

    /// <summary>
    /// Description of CatalogRebootSchedule.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="CatalogRebootSchedule", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CatalogRebootSchedule : IReferenceableSdkObject
    {
        [System.Runtime.Serialization.OptionalField]
        private bool ActiveField;
        
        [System.Runtime.Serialization.OptionalField]
        private string CatalogNameField;
        
        [System.Runtime.Serialization.OptionalField]
        private int CatalogUidField;
        
        [System.Runtime.Serialization.OptionalField]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField]
        private bool EnabledField;
        
        [System.Runtime.Serialization.OptionalField]
        private int MaxOvertimeStartMinsField;
        
        [System.Runtime.Serialization.OptionalField]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalField]
        private int RebootDurationField;
        
        [System.Runtime.Serialization.OptionalField]
        private string StartDateField;
        
        [System.Runtime.Serialization.OptionalField]
        private System.TimeSpan StartTimeField;
        
        [System.Runtime.Serialization.OptionalField]
        private int UidField;
        
        [System.Runtime.Serialization.OptionalField]
        private int WarningDurationField;
        
        [System.Runtime.Serialization.OptionalField]
        private string WarningMessageField;
        
        [System.Runtime.Serialization.OptionalField]
        private int WarningRepeatIntervalField;
        
        [System.Runtime.Serialization.OptionalField]
        private string WarningTitleField;

        private bool constructedByName = false;

        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public bool Active {
            get {
                return ActiveField;
            }
            set {
                ActiveField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string CatalogName {
            get {
                return CatalogNameField;
            }
            set {
                CatalogNameField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public int CatalogUid {
            get {
                return CatalogUidField;
            }
            set {
                CatalogUidField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string Description {
            get {
                return DescriptionField;
            }
            set {
                DescriptionField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public bool Enabled {
            get {
                return EnabledField;
            }
            set {
                EnabledField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public int MaxOvertimeStartMins {
            get {
                return MaxOvertimeStartMinsField;
            }
            set {
                MaxOvertimeStartMinsField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string Name {
            get {
                return NameField;
            }
            set {
                NameField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public int RebootDuration {
            get {
                return RebootDurationField;
            }
            set {
                RebootDurationField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string StartDate {
            get {
                return StartDateField;
            }
            set {
                StartDateField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public System.TimeSpan StartTime {
            get {
                return StartTimeField;
            }
            set {
                StartTimeField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public int Uid {
            get {
                return UidField;
            }
            set {
                UidField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public int WarningDuration {
            get {
                return WarningDurationField;
            }
            set {
                WarningDurationField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string WarningMessage {
            get {
                return WarningMessageField;
            }
            set {
                WarningMessageField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public int WarningRepeatInterval {
            get {
                return WarningRepeatIntervalField;
            }
            set {
                WarningRepeatIntervalField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string WarningTitle {
            get {
                return WarningTitleField;
            }
            set {
                WarningTitleField = value;
            }
        }
        
        public CatalogRebootSchedule(string val)
        {
            this.Name = val;
            constructedByName = true;
        }
        
        public CatalogRebootSchedule(int val)
        {
            this.Uid = val;
        }
        
        public CatalogRebootSchedule(System.Management.Automation.PSObject obj)
        {
            foreach (PSPropertyInfo prop in obj.Properties.Where(p => p.Name.Equals("Uid")))
            {
                if (prop.TypeNameOfValue == "System.Int32")
                {
                    object val = prop.Value;
                    
                    if (val is PSObject)
                    {
                        val = ((PSObject)prop.Value).BaseObject;
                    }
                    this.Uid = (int)val;
                    return;
                }
                else throw new System.ArgumentException(ErrorMessages.InvalidArgument, "CatalogRebootSchedule");
            }
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "CatalogRebootSchedule");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (this.constructedByName)
            {
                return new SdkObjectReference
                {
                    TypeName = "CatalogRebootSchedule",
                    PropertyName = "Name",
                    IsUniqueId = false,
                    PropertyValue = this.Name                
                };
            
            }
            
            return new SdkObjectReference
            {
                TypeName = "CatalogRebootSchedule",
                PropertyName = "Uid",
                IsUniqueId = true,
                PropertyValue = this.Uid                
            };
        }
    }
}
