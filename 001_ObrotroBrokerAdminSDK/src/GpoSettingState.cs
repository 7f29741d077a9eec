namespace Obrotro.Broker.Admin.SDK
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    
    
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="GpoSettingState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum GpoSettingState
    {
        [EnumMemberAttribute()]
        NotConfigured,
        
        [EnumMemberAttribute()]
        IsEnabled,
        
        [EnumMemberAttribute()]
        UseDefault,
    }
}
