/*
 * Data contract for one metadata property and its value, displayed as "Property = Value".
 */
namespace Obrotro.Host.Sdk
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes", Name = "Metadata")]
    public class Metadata
    {
        [DataMember]
        public string Property { get; set; }

        [DataMember]
        public string Value { get; set; }

        public override string ToString()
        {
            // Null parts concatenate as empty, so a null Value gives "Owner = ".
            return Property + " = " + Value;
        }
    }
}
