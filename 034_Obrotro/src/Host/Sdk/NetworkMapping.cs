namespace Obrotro.Host.Sdk
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="NetworkMapping", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public class NetworkMapping
    {
        
        private string DeviceIdField;
        
        private Network NetworkField;
        
        [DataMemberAttribute()]
        public string DeviceId
        {
            get
            {
                return this.DeviceIdField;
            }
            set
            {
                this.DeviceIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Network Network
        {
            get
            {
                return this.NetworkField;
            }
            set
            {
                this.NetworkField = value;
            }
        }
    }
}
