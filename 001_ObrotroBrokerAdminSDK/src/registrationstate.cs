using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Represents a registration state of a VDA
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "RegistrationState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum RegistrationState
    {
        /// <summary>
        /// VDA is unregistered.
        /// </summary>
        [EnumMember]
        Unregistered = unchecked((int)0),

        /// <summary>
        /// VDA is in the process of registering.
        /// </summary>
        [EnumMember]
        Initializing = unchecked((int)1),

        /// <summary>
        /// VDA is registered.
        /// </summary>
        [EnumMember]
        Registered = unchecked((int)2),

        /// <summary>
        /// VDA is unregistered due to agent error
        /// </summary>
        [EnumMember]
        AgentError = unchecked((int)3),
    }
}
