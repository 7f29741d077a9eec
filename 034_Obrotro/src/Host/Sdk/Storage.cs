namespace Obrotro.Host.Sdk
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="Storage", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public class Storage
    {
        
        private string StorageIdField;
        
        private string StoragePathField;
        
        private bool SupersededField;
        
        [DataMemberAttribute()]
        public string StorageId
        {
            get
            {
                return this.StorageIdField;
            }
            set
            {
                this.StorageIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string StoragePath
        {
            get
            {
                return this.StoragePathField;
            }
            set
            {
                this.StoragePathField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Superseded
        {
            get
            {
                return this.SupersededField;
            }
            set
            {
                this.SupersededField = value;
            }
        }
        
        public override string ToString()
        {
            return this.StoragePath;
        }
    }
}
