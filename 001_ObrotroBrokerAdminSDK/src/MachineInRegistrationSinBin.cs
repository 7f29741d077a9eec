namespace Obrotro.Broker.Admin.SDK
{
    using Obrotro.OpenApi.Utility;
    using Newtonsoft.Json;
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Summarizes the machines in registration sin-bin as recorded by the Controller. 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineInRegistrationSinBin", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class MachineInRegistrationSinBin
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CatalogUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DesktopGroupUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastDeregistrationReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SinBinReleaseTimeField;
        
        /// <summary>
        /// The identifier of the Machine Catalog associated with this machine.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int CatalogUid
        {
            get
            {
                return this.CatalogUidField;
            }
            set
            {
                this.CatalogUidField = value;
            }
        }
        
        /// <summary>
        /// The fully-qualified DNS name for this machine.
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
        /// The identifier of the Desktop Group associated with this machine.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> DesktopGroupUid
        {
            get
            {
                return this.DesktopGroupUidField;
            }
            set
            {
                this.DesktopGroupUidField = value;
            }
        }
        
        /// <summary>
        /// The reason given for last deregistraton.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LastDeregistrationReason
        {
            get
            {
                return this.LastDeregistrationReasonField;
            }
            set
            {
                this.LastDeregistrationReasonField = value;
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
        /// The time this machine is scheduled to be removed from the registration sin-bin.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> SinBinReleaseTime
        {
            get
            {
                return this.SinBinReleaseTimeField;
            }
            set
            {
                this.SinBinReleaseTimeField = value;
            }
        }
    }
}
