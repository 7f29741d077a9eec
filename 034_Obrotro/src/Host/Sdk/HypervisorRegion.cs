/*
 * Data contract pairing a region name with its endpoint; it is displayed by name.
 */
namespace Obrotro.Host.Sdk
{
    using System.Runtime.Serialization;
    using Obrotro.Host.Sdk.Cmdlets;

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel", Name="HypervisorRegion")]
    public class HypervisorRegion
    {
        [DataMember]
        public string Endpoint { get; set; }

        [DataMember]
        public string Name { get; set; }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
