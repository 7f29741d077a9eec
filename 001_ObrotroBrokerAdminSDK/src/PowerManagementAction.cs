using System.Linq;
using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Represents a power management action to be performed
    /// </summary>
    [DataContract(Name = "PowerManagementAction", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum PowerManagementAction
    {
        /// <summary>
        /// Turns the power on.
        /// </summary>
        [EnumMember]
        TurnOn = (int)0,

        /// <summary>
        /// Turns power off.
        /// </summary>
        [EnumMember]
        TurnOff = (int)1,

        /// <summary>
        /// Shuts power off in a manner which lets the OS to cooperatively shut down if configured.
        /// </summary>
        [EnumMember]
        Shutdown = (int)2,

        /// <summary>
        /// Turns power off then back on.
        /// </summary>
        [EnumMember]
        Reset = (int)3,

        /// <summary>
        /// Shuts down the OS cooperatively then turns power off then back on.
        /// </summary>
        [EnumMember]
        Restart = (int)4,

        /// <summary>
        /// Suspends the machine.
        /// </summary>
        [EnumMember]
        Suspend = (int)5,

        /// <summary>
        /// Resumes a machine from a suspended state.
        /// </summary>
        [EnumMember]
        Resume = (int)6
    }
}
