namespace Obrotro.Host.Sdk
{
    /// <summary>
    /// Which of a hosting unit's storage lists a storage path belongs to: <see cref="HostingUnit.Storage"/>
    /// or <see cref="HostingUnit.PersonalvDiskStorage"/>.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StorageType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public enum StorageType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Storage = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonalvDiskStorage = 1,
    }
}
