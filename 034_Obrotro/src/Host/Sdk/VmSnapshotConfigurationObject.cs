namespace Obrotro.Host.Sdk
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="VmSnapshotConfigurationObject", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public class VmSnapshotConfigurationObject : ItemConfigurationObject
    {
        
        private int CpuCountField;
        
        private int HardDiskSizeGBField;
        
        private int MemoryMBField;
        
        private NetworkMapping[] NetworkMappingsField;
        
        [DataMemberAttribute()]
        public int CpuCount
        {
            get
            {
                return this.CpuCountField;
            }
            set
            {
                this.CpuCountField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int HardDiskSizeGB
        {
            get
            {
                return this.HardDiskSizeGBField;
            }
            set
            {
                this.HardDiskSizeGBField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int MemoryMB
        {
            get
            {
                return this.MemoryMBField;
            }
            set
            {
                this.MemoryMBField = value;
            }
        }
        
        [DataMemberAttribute()]
        public NetworkMapping[] NetworkMappings
        {
            get
            {
                return this.NetworkMappingsField;
            }
            set
            {
                this.NetworkMappingsField = value;
            }
        }
    }
}
