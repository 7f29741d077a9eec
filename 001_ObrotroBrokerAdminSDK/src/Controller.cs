namespace Obrotro.Broker.Admin.SDK
{    
    using  System;
    using  System.Linq;
    using  System.Management.Automation;
    using  System.CodeDom.Compiler;
    using  System.Collections.Generic;

    /// <summary>
    /// Description of Controller.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Controller", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class Controller : IReferenceableSdkObject
    {
        [System.Runtime.Serialization.OptionalField]
        private string[] ActiveSiteServicesField;
        
        [System.Runtime.Serialization.OptionalField]
        private int[] AssociatedHypervisorConnectionUidsField;
        
        [System.Runtime.Serialization.OptionalField]
        private string ControllerVersionField;
        
        [System.Runtime.Serialization.OptionalField]
        private string DNSNameField;
        
        [System.Runtime.Serialization.OptionalField]
        private int DesktopsRegisteredField;
        
        [System.Runtime.Serialization.OptionalField]
        private Nullable<System.DateTime> LastActivityTimeField;
        
        [System.Runtime.Serialization.OptionalField]
        private Nullable<LicensingServerEvent> LastLicensingServerEventField;
        
        [System.Runtime.Serialization.OptionalField]
        private string[] LastLicensingServerEventDetailsField;
        
        [System.Runtime.Serialization.OptionalField]
        private Nullable<System.DateTime> LastLicensingServerEventTimeField;
        
        [System.Runtime.Serialization.OptionalField]
        private Nullable<System.DateTime> LastStartTimeField;
        
        [System.Runtime.Serialization.OptionalField]
        private LicensingGracePeriodReason[] LicensingGracePeriodReasonsField;
        
        [System.Runtime.Serialization.OptionalField]
        private System.TimeSpan[] LicensingGracePeriodTimesRemainingField;
        
        [System.Runtime.Serialization.OptionalField]
        private LicensingGraceState LicensingGraceStateField;
        
        [System.Runtime.Serialization.OptionalField]
        private LicensingServerState LicensingServerStateField;
        
        [System.Runtime.Serialization.OptionalField]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalField]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        [System.Runtime.Serialization.OptionalField]
        private string OSTypeField;
        
        [System.Runtime.Serialization.OptionalField]
        private string OSVersionField;
        
        [System.Runtime.Serialization.OptionalField]
        private string SIDField;
        
        [System.Runtime.Serialization.OptionalField]
        private ControllerState StateField;
        
        [System.Runtime.Serialization.OptionalField]
        private System.Guid UUIDField;
        
        [System.Runtime.Serialization.OptionalField]
        private int UidField;

        private bool constructedByName = false;

        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string[] ActiveSiteServices {
            get {
                return ActiveSiteServicesField;
            }
            set {
                ActiveSiteServicesField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public int[] AssociatedHypervisorConnectionUids {
            get {
                return AssociatedHypervisorConnectionUidsField;
            }
            set {
                AssociatedHypervisorConnectionUidsField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string ControllerVersion {
            get {
                return ControllerVersionField;
            }
            set {
                ControllerVersionField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string DNSName {
            get {
                return DNSNameField;
            }
            set {
                DNSNameField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public int DesktopsRegistered {
            get {
                return DesktopsRegisteredField;
            }
            set {
                DesktopsRegisteredField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public Nullable<System.DateTime> LastActivityTime {
            get {
                return LastActivityTimeField;
            }
            set {
                LastActivityTimeField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public Nullable<LicensingServerEvent> LastLicensingServerEvent {
            get {
                return LastLicensingServerEventField;
            }
            set {
                LastLicensingServerEventField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string[] LastLicensingServerEventDetails {
            get {
                return LastLicensingServerEventDetailsField;
            }
            set {
                LastLicensingServerEventDetailsField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public Nullable<System.DateTime> LastLicensingServerEventTime {
            get {
                return LastLicensingServerEventTimeField;
            }
            set {
                LastLicensingServerEventTimeField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public Nullable<System.DateTime> LastStartTime {
            get {
                return LastStartTimeField;
            }
            set {
                LastStartTimeField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public LicensingGracePeriodReason[] LicensingGracePeriodReasons {
            get {
                return LicensingGracePeriodReasonsField;
            }
            set {
                LicensingGracePeriodReasonsField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public System.TimeSpan[] LicensingGracePeriodTimesRemaining {
            get {
                return LicensingGracePeriodTimesRemainingField;
            }
            set {
                LicensingGracePeriodTimesRemainingField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public LicensingGraceState LicensingGraceState {
            get {
                return LicensingGraceStateField;
            }
            set {
                LicensingGraceStateField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public LicensingServerState LicensingServerState {
            get {
                return LicensingServerStateField;
            }
            set {
                LicensingServerStateField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string MachineName {
            get {
                return MachineNameField;
            }
            set {
                MachineNameField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return MetadataMapField;
            }
            set {
                MetadataMapField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string OSType {
            get {
                return OSTypeField;
            }
            set {
                OSTypeField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string OSVersion {
            get {
                return OSVersionField;
            }
            set {
                OSVersionField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string SID {
            get {
                return SIDField;
            }
            set {
                SIDField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public ControllerState State {
            get {
                return StateField;
            }
            set {
                StateField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public System.Guid UUID {
            get {
                return UUIDField;
            }
            set {
                UUIDField = value;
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
        
        public Controller(string val)
        {
            this.MachineName = val;
            constructedByName = true;
        }
        
        public Controller(int val)
        {
            this.Uid = val;
        }
        
        public Controller(System.Management.Automation.PSObject obj)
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
                else throw new System.ArgumentException(ErrorMessages.InvalidArgument, "Controller");
            }
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "Controller");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (this.constructedByName)
            {
                return new SdkObjectReference
                {
                    TypeName = "Controller",
                    PropertyName = "MachineName",
                    IsUniqueId = false,
                    PropertyValue = this.MachineName                
                };
            
            }
            
            return new SdkObjectReference
            {
                TypeName = "Controller",
                PropertyName = "Uid",
                IsUniqueId = true,
                PropertyValue = this.Uid                
            };
        }
    }
}
