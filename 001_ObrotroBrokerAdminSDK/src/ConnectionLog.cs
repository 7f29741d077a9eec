namespace Obrotro.Broker.Admin.SDK
{    
    using  System;
    using  System.Linq;
    using  System.Management.Automation;
    using  System.CodeDom.Compiler;

    /// <summary>
    /// Description of ConnectionLog.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ConnectionLog", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ConnectionLog : IReferenceableSdkObject
    {
        [System.Runtime.Serialization.OptionalField]
        private System.DateTime BrokeringTimeField;
        
        [System.Runtime.Serialization.OptionalField]
        private string BrokeringUserNameField;
        
        [System.Runtime.Serialization.OptionalField]
        private string BrokeringUserUPNField;
        
        [System.Runtime.Serialization.OptionalField]
        private Nullable<ConnectionFailureReason> ConnectionFailureReasonField;
        
        [System.Runtime.Serialization.OptionalField]
        private Nullable<bool> DisconnectedField;
        
        [System.Runtime.Serialization.OptionalField]
        private Nullable<System.DateTime> EndTimeField;
        
        [System.Runtime.Serialization.OptionalField]
        private Nullable<System.DateTime> EstablishmentTimeField;
        
        [System.Runtime.Serialization.OptionalField]
        private string MachineDNSNameField;
        
        [System.Runtime.Serialization.OptionalField]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalField]
        private int MachineUidField;
        
        [System.Runtime.Serialization.OptionalField]
        private long UidField;

        private bool constructedByName = false;

        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public System.DateTime BrokeringTime {
            get {
                return BrokeringTimeField;
            }
            set {
                BrokeringTimeField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string BrokeringUserName {
            get {
                return BrokeringUserNameField;
            }
            set {
                BrokeringUserNameField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string BrokeringUserUPN {
            get {
                return BrokeringUserUPNField;
            }
            set {
                BrokeringUserUPNField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public Nullable<ConnectionFailureReason> ConnectionFailureReason {
            get {
                return ConnectionFailureReasonField;
            }
            set {
                ConnectionFailureReasonField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public Nullable<bool> Disconnected {
            get {
                return DisconnectedField;
            }
            set {
                DisconnectedField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public Nullable<System.DateTime> EndTime {
            get {
                return EndTimeField;
            }
            set {
                EndTimeField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public Nullable<System.DateTime> EstablishmentTime {
            get {
                return EstablishmentTimeField;
            }
            set {
                EstablishmentTimeField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public string MachineDNSName {
            get {
                return MachineDNSNameField;
            }
            set {
                MachineDNSNameField = value;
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
        public int MachineUid {
            get {
                return MachineUidField;
            }
            set {
                MachineUidField = value;
            }
        }
		
        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
        public long Uid {
            get {
                return UidField;
            }
            set {
                UidField = value;
            }
        }
        
        public ConnectionLog(string val)
        {
            this.MachineName = val;
            constructedByName = true;
        }
        
        public ConnectionLog(long val)
        {
            this.Uid = val;
        }
        
        public ConnectionLog(int val) : 
                this((long)val)
        {
        }
        
        public ConnectionLog(System.Management.Automation.PSObject obj)
        {
            foreach (PSPropertyInfo prop in obj.Properties.Where(p => p.Name.Equals("Uid")))
            {
                if (prop.TypeNameOfValue == "System.Int64")
                {
                    object val = prop.Value;
                    
                    if (val is PSObject)
                    {
                        val = ((PSObject)prop.Value).BaseObject;
                    }
                    this.Uid = (long)val;
                    return;
                }
                else throw new System.ArgumentException(ErrorMessages.InvalidArgument, "ConnectionLog");
            }
            throw new System.ArgumentException(ErrorMessages.InvalidArgument, "ConnectionLog");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (this.constructedByName)
            {
                return new SdkObjectReference
                {
                    TypeName = "ConnectionLog",
                    PropertyName = "MachineName",
                    IsUniqueId = false,
                    PropertyValue = this.MachineName                
                };
            
            }
            
            return new SdkObjectReference
            {
                TypeName = "ConnectionLog",
                PropertyName = "Uid",
                IsUniqueId = true,
                PropertyValue = this.Uid                
            };
        }
    }
}
