using System.Linq;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Represents the power state of a machine
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "PowerState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum PowerState
    {
        /// <summary>
        /// Controller is unable to monitor the power state of the VM because the
        /// VM is not power managed.
        /// This is an internal type.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Unmanaged = unchecked((int)0),

        /// <summary>
        /// Unknown.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Unknown = unchecked((int)1),

        /// <summary>
        /// The controller is unable to access the hypervisor.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Unavailable = unchecked((int)2),

        /// <summary>
        /// VM is turned off.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Off = unchecked((int)3),

        /// <summary>
        /// VM is turned on.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        On = unchecked((int)4),

        /// <summary>
        /// VM is suspended.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Suspended = unchecked((int)5),

        /// <summary>
        /// VM is in the process of turning on.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        TurningOn = unchecked((int)6),

        /// <summary>
        /// VM is in the process of shutting down to turn off.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        TurningOff = unchecked((int)7),

        /// <summary>
        /// VM is in the process of being suspended.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Suspending = unchecked((int)8),

        /// <summary>
        /// VM is in the process of being resumed from suspension.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Resuming = unchecked((int)9),

        /// <summary>
        /// The hypoervisor does not support the requested operation.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        NotSupported = unchecked((int)10),

        /// <summary>
        /// Virtual machine not found.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        VirtualMachineNotFound = unchecked((int)11),
    }
}
