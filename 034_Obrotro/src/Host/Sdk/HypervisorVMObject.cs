namespace Obrotro.Host.Sdk
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="HypervisorVMObject", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public class HypervisorVMObject
    {
        
        private string MacAddressField;
        
        private string VMIdField;
        
        [DataMemberAttribute()]
        public string MacAddress
        {
            get
            {
                return this.MacAddressField;
            }
            set
            {
                this.MacAddressField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string VMId
        {
            get
            {
                return this.VMIdField;
            }
            set
            {
                this.VMIdField = value;
            }
        }
    }
}
