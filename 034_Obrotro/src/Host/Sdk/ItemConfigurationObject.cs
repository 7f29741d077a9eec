namespace Obrotro.Host.Sdk
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="ItemConfigurationObject", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    [KnownTypeAttribute(typeof(VmSnapshotConfigurationObject))]
    public class ItemConfigurationObject
    {
    }
}
