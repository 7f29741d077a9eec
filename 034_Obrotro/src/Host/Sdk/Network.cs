/*
 * Data contract for a network's id and path; it is displayed by its path.
 */
namespace Obrotro.Host.Sdk
{
    using System.Runtime.Serialization;
    
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel", Name="Network")]
    public class Network
    {
        [DataMember]
        public string NetworkId { get; set; }

        [DataMember]
        public string NetworkPath { get; set; }

        public override string ToString()
        {
            return this.NetworkPath;
        }
    }
}
