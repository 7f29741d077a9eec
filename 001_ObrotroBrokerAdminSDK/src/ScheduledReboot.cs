using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// An enum representing the reboot status of the machine 
    /// </summary>
    [DataContract(Name = "ScheduledReboot", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum ScheduledReboot
    {
        /// <summary>
        /// none
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// pending
        /// </summary>
        [EnumMember]
        Pending = 1,

        /// <summary>
        /// draining
        /// </summary>
        [EnumMember]
        Draining = 2,

        /// <summary>
        /// in progress
        /// </summary>
        [EnumMember]
        InProgress = 3,

        /// <summary>
        /// natural
        /// </summary>
        [EnumMember]
        Natural = 4
    }
}
