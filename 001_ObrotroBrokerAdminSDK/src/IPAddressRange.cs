using System;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// A client IP address range of an access policy rule: an address and its subnet mask length.
    /// </summary>
    [DataContract(Name = "IPAddressRange", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [Serializable]
    public class IPAddressRange
    {
        [DataMember]
        public string IP { get; set; }

        [DataMember]
        public int SubnetMask { get; set; }
    }
}
