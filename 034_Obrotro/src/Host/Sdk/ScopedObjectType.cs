namespace Obrotro.Host.Sdk
{
    /// <summary>
    /// The kind of object a <see cref="ScopedObject"/> names; hypervisor connections are the objects this service scopes.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ScopedObjectType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public enum ScopedObjectType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnection = 0,
    }
}
