using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Obrotro.ConfigurationLogging.Sdk
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Metadata", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class Metadata
    {

        private string PropertyField;

        private string ValueField;

        [DataMember]
        public string Property
        {
            get
            {
                return PropertyField;
            }
            set
            {
                PropertyField = value;
            }
        }

        [DataMember]
        public string Value
        {
            get
            {
                return ValueField;
            }
            set
            {
                ValueField = value;
            }
        }
    }
}
