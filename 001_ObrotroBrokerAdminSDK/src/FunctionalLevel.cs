namespace Obrotro.Broker.Admin.SDK
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FunctionalLevel", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum FunctionalLevel
    {
        [EnumMember]
        L5 = 0,

        [EnumMember]
        L7 = 1,

        [EnumMember]
        L7_6 = 2,

        [EnumMember]
        L7_7 = 3,

        [EnumMember]
        L7_8 = 4,

        [EnumMember]
        L7_9 = 5,

        [EnumMember]
        L7_20 = 6,

        [EnumMember]
        L7_25 = 7,

        [EnumMember]
        L7_30 = 8,

        [EnumMember]
        L7_34 = 9,

        [EnumMember]
        LMIN = 0,

        [EnumMember]
        LMAX = 9,
    }
}
