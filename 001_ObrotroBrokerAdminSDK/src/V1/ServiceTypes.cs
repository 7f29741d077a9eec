namespace Obrotro.Broker.Admin.SDK.V1
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "DesktopSummaryState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum DesktopSummaryState : int
    {
        [EnumMemberAttribute()]
        Off = 0,
        
        [EnumMemberAttribute()]
        Unregistered = 1,
        
        [EnumMemberAttribute()]
        Available = 2,
        
        [EnumMemberAttribute()]
        Disconnected = 3,
        
        [EnumMemberAttribute()]
        InUse = 4,
        
        [EnumMemberAttribute()]
        Preparing = 5,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "HypervisorConnectionState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum HypervisorConnectionState : int
    {
        [EnumMemberAttribute()]
        Unavailable = -1,
        
        [EnumMemberAttribute()]
        InMaintenanceMode = 0,
        
        [EnumMemberAttribute()]
        On = 1,
    }
}
