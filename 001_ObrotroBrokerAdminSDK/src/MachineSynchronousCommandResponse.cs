namespace Obrotro.Broker.Admin.SDK
{
    using Obrotro.OpenApi.Utility;
    using Newtonsoft.Json;
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Represents the result of a synchronous command sent to a virtual machine.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineSynchronousCommandResponse", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class MachineSynchronousCommandResponse
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommandNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] CommandResponseDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;
        
        /// <summary>
        /// Category of the command.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Category
        {
            get
            {
                return this.CategoryField;
            }
            set
            {
                this.CategoryField = value;
            }
        }
        
        /// <summary>
        /// Name of the command.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CommandName
        {
            get
            {
                return this.CommandNameField;
            }
            set
            {
                this.CommandNameField = value;
            }
        }
        
        /// <summary>
        /// Response data returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public byte[] CommandResponseData
        {
            get
            {
                return this.CommandResponseDataField;
            }
            set
            {
                this.CommandResponseDataField = value;
            }
        }
        
        /// <summary>
        /// Error message if any.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ErrorMessage
        {
            get
            {
                return this.ErrorMessageField;
            }
            set
            {
                this.ErrorMessageField = value;
            }
        }
        
        /// <summary>
        /// Status of the command.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                this.StatusField = value;
            }
        }
    }
}
