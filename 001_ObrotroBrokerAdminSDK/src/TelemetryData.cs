namespace Obrotro.Broker.Admin.SDK
{
    using Obrotro.OpenApi.Utility;
    using Newtonsoft.Json;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Summarizes telemetry data from a machine instance.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelemetryData", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class TelemetryData
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstanceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProjectIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> RegistrationTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResourceGroupNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResourceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubscriptionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long UidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VmIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VmSizeField;
        
        /// <summary>
        /// Identifier or name of an instance.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Instance
        {
            get
            {
                return this.InstanceField;
            }
            set
            {
                this.InstanceField = value;
            }
        }
        
        /// <summary>
        /// Type or size of an instance.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string InstanceType
        {
            get
            {
                return this.InstanceTypeField;
            }
            set
            {
                this.InstanceTypeField = value;
            }
        }
        
        /// <summary>
        /// Name of a Location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Location
        {
            get
            {
                return this.LocationField;
            }
            set
            {
                this.LocationField = value;
            }
        }
        
        /// <summary>
        /// Type or size of a Cloud machine.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineType
        {
            get
            {
                return this.MachineTypeField;
            }
            set
            {
                this.MachineTypeField = value;
            }
        }
        
        /// <summary>
        /// Identifier of a project.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ProjectId
        {
            get
            {
                return this.ProjectIdField;
            }
            set
            {
                this.ProjectIdField = value;
            }
        }
        
        /// <summary>
        /// Time of this machine instance was registered.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> RegistrationTime
        {
            get
            {
                return this.RegistrationTimeField;
            }
            set
            {
                this.RegistrationTimeField = value;
            }
        }
        
        /// <summary>
        /// Name of a resource group.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ResourceGroupName
        {
            get
            {
                return this.ResourceGroupNameField;
            }
            set
            {
                this.ResourceGroupNameField = value;
            }
        }
        
        /// <summary>
        /// Identifier of a resource.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ResourceId
        {
            get
            {
                return this.ResourceIdField;
            }
            set
            {
                this.ResourceIdField = value;
            }
        }
        
        /// <summary>
        /// Security identifier of a machine.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SID
        {
            get
            {
                return this.SIDField;
            }
            set
            {
                this.SIDField = value;
            }
        }
        
        /// <summary>
        /// Identifier of a subscription.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SubscriptionId
        {
            get
            {
                return this.SubscriptionIdField;
            }
            set
            {
                this.SubscriptionIdField = value;
            }
        }
        
        /// <summary>
        /// Time of last check-in time of this machine instance.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> Timestamp
        {
            get
            {
                return this.TimestampField;
            }
            set
            {
                this.TimestampField = value;
            }
        }
        
        /// <summary>
        /// Unique id of this record.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public long Uid
        {
            get
            {
                return this.UidField;
            }
            set
            {
                this.UidField = value;
            }
        }
        
        /// <summary>
        /// Identifier of a Virtual Machine.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string VmId
        {
            get
            {
                return this.VmIdField;
            }
            set
            {
                this.VmIdField = value;
            }
        }
        
        /// <summary>
        /// Size of a Virtual Machine.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string VmSize
        {
            get
            {
                return this.VmSizeField;
            }
            set
            {
                this.VmSizeField = value;
            }
        }
    }
}
