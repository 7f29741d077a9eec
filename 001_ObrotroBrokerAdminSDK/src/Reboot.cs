using System;
using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// An enum representing the current reboot cycle
    /// </summary>
    [DataContractAttribute(Name = "RebootCycleState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum RebootCycleState
    {
        /// <summary>
        /// initializing
        /// </summary>
        [EnumMember]
        Initializing = 0,

        /// <summary>
        /// Active
        /// </summary>
        [EnumMember]
        Active = 1,

        /// <summary>
        /// Completed
        /// </summary>
        [EnumMember]
        Completed = 2,

        /// <summary>
        /// Pending Cancel
        /// </summary>
        [EnumMember]
        PendingCancel = 3,

        /// <summary>
        /// Canceled
        /// </summary>
        [EnumMember]
        Canceled = 4,

        /// <summary>
        /// Abandoned
        /// </summary>
        [EnumMember]
        Abandoned = 5
    }

    /// <summary>
    /// Enumeration representing days that a reboot cycle will run
    /// </summary>
    [DataContractAttribute(Name = "RebootScheduleDays", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [Flags]
    public enum RebootScheduleDays
    {
        /// <summary>
        /// Sunday
        /// </summary>
        [EnumMember]
        Sunday = 0x01,

        /// <summary>
        /// Monday
        /// </summary>
        [EnumMember]
        Monday = 0x02,

        /// <summary>
        /// Tuesday
        /// </summary>
        [EnumMember]
        Tuesday = 0x04,

        /// <summary>
        /// Wednesday
        /// </summary>
        [EnumMember]
        Wednesday = 0x08,

        /// <summary>
        /// Thursday
        /// </summary>
        [EnumMember]
        Thursday = 0x10,

        /// <summary>
        /// Friday
        /// </summary>
        [EnumMember]
        Friday = 0x20,

        /// <summary>
        /// Saturday
        /// </summary>
        [EnumMember]
        Saturday = 0x40
    }

    /// <summary>
    /// Enumeration representing the frequency of reboot cycles
    /// </summary>
    [DataContractAttribute(Name = "RebootScheduleFrequency", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum RebootScheduleFrequency
    {
        /// <summary>
        /// Daily
        /// </summary>
        [EnumMember]
        Daily = 0,

        /// <summary>
        /// Weekly
        /// </summary>
        [EnumMember]
        Weekly = 1,

        /// <summary>
        /// Monthly
        /// </summary>
        [EnumMember]
        Monthly = 2,

        /// <summary>
        /// Once
        /// </summary>
        [EnumMember]
        Once = 3
    }

    /// <summary>
    /// Enumeration for the week of month during which the reboot cycle will be run
    /// </summary>
    [DataContractAttribute(Name = "RebootScheduleWeeks", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [Flags]
    public enum RebootScheduleWeeks
    {
        /// <summary>
        /// First week
        /// </summary>
        [EnumMember]
        First = 0x01,

        /// <summary>
        /// Second week
        /// </summary>
        [EnumMember]
        Second = 0x02,

        /// <summary>
        /// Third week
        /// </summary>
        [EnumMember]
        Third = 0x04,

        /// <summary>
        /// Fourth week
        /// </summary>
        [EnumMember]
        Fourth = 0x08,

        /// <summary>
        /// Last week
        /// </summary>
        [EnumMember]
        Last = 0x10
    }
}
