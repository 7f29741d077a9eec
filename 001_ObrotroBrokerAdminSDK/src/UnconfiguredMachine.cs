namespace Obrotro.Broker.Admin.SDK
{
    using Obrotro.OpenApi.Utility;
    using Newtonsoft.Json;
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Contains information about an unconfigured machine.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnconfiguredMachine", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class UnconfiguredMachine
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgentVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ControllerDNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CurrentlyRegisteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Obrotro.Broker.Admin.SDK.FunctionalLevel> FunctionalLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastDeregistrationTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OSTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OSVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Obrotro.Broker.Admin.SDK.SessionSupport> SessionSupportField;

        /// <summary>
        /// Version of Virtual Desktop Agent (VDA) installed on this machine.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AgentVersion
        {
            get
            {
                return this.AgentVersionField;
            }
            set
            {
                this.AgentVersionField = value;
            }
        }
        
        /// <summary>
        /// DNS name of the Controller to which this machine is registering.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ControllerDNSName
        {
            get
            {
                return this.ControllerDNSNameField;
            }
            set
            {
                this.ControllerDNSNameField = value;
            }
        }
        
        /// <summary>
        /// Returns true if this unconfigured machine is currently registered with a Controller.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool CurrentlyRegistered
        {
            get
            {
                return this.CurrentlyRegisteredField;
            }
            set
            {
                this.CurrentlyRegisteredField = value;
            }
        }
        
        /// <summary>
        /// DNS name of this machine.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DNSName
        {
            get
            {
                return this.DNSNameField;
            }
            set
            {
                this.DNSNameField = value;
            }
        }
        
        /// <summary>
        /// Current functional level of this machine.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Broker.Admin.SDK.FunctionalLevel> FunctionalLevel
        {
            get
            {
                return this.FunctionalLevelField;
            }
            set
            {
                this.FunctionalLevelField = value;
            }
        }
        
        /// <summary>
        /// Last time when this machine deregistered from the Controller.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastDeregistrationTime
        {
            get
            {
                return this.LastDeregistrationTimeField;
            }
            set
            {
                this.LastDeregistrationTimeField = value;
            }
        }
        
        /// <summary>
        /// The machine name, for example DOMAIN\Machine.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineName
        {
            get
            {
                return this.MachineNameField;
            }
            set
            {
                this.MachineNameField = value;
            }
        }
        
        /// <summary>
        /// The OS type. For example, Windows 7 Enterprise.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSType
        {
            get
            {
                return this.OSTypeField;
            }
            set
            {
                this.OSTypeField = value;
            }
        }
        
        /// <summary>
        /// The OS version string as reported by the machine. For example, ‘Microsoft
        /// Windows NT 6.1.7601 Service Pack 1’.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSVersion
        {
            get
            {
                return this.OSVersionField;
            }
            set
            {
                this.OSVersionField = value;
            }
        }
        
        /// <summary>
        /// The security identifier of the machine object in the domain.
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
        /// Session support on this machine, singleSession or multiSession.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Broker.Admin.SDK.SessionSupport> SessionSupport
        {
            get
            {
                return this.SessionSupportField;
            }
            set
            {
                this.SessionSupportField = value;
            }
        }
    }
}
