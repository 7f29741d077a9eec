using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Represents the priority of a power action
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "PowerActionPriority", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum PowerActionPriority
    {
        /// <summary>
        /// The priority is reset.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reset = unchecked((int)10),

        /// <summary>
        /// The priority is power and virtual disk operations.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Pvd = unchecked((int)20),

        /// <summary>
        /// The priority is scheduled.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Schedule = unchecked((int)30),

        /// <summary>
        /// The priority is launch.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Launch = unchecked((int)40),

        /// <summary>
        /// The priority is administrator.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Admin = unchecked((int)50),

        /// <summary>
        /// The priority is untaint.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Untaint = unchecked((int)60),

        /// <summary>
        /// The priority is policy.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Policy = unchecked((int)70),

        /// <summary>
        /// The priority is IdlePool.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        IdlePool = unchecked((int)80)
    }
}
