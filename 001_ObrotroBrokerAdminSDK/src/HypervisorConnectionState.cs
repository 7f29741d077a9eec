namespace Obrotro.Broker.Admin.SDK
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "HypervisorConnectionState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum HypervisorConnectionState
    {
        [EnumMember]
        Unavailable = -1,

        [EnumMember]
        InMaintenanceMode = 0,

        [EnumMember]
        On = 1,
    }
}
