/*
 * Defines the session-related enumerations of the broker admin SDK. They cover message styles,
 * application and session states, hosting and reconnection choices, session support and type,
 * scheduled days, VM tools state, webhook triggers and shutdown-after-use reasons. As with the
 * machine enums, each carries a DataContract name and namespace with EnumMember on every member,
 * so member names form the serialized form, and integer values matter wherever values are cast or
 * stored. TimeSchemeDays is the only Flags type here, and its days combine with bitwise OR.
 */
using System;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    [DataContract(Name = "SendMessageStyle", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SendMessageStyle
    {
        [EnumMember]
        Critical = 0,

        [EnumMember]
        Question = 1,

        [EnumMember]
        Exclamation = 2,

        [EnumMember]
        Information = 3
    }

    [DataContract(Name = "SessionAppState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SessionAppState
    {
        [EnumMember]
        PreLogon = 0,

        [EnumMember]
        PreLaunched = 1,

        [EnumMember]
        Active = 2,

        [EnumMember]
        Desktop = 3,

        [EnumMember]
        Lingering = 4,

        [EnumMember]
        NoApps = 5
    }

    [DataContract(Name = "SessionChangeHostingAction", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SessionChangeHostingAction
    {
        [EnumMember]
        Nothing = 0,

        [EnumMember]
        Suspend = 1,

        [EnumMember]
        Shutdown = 2
    }

    [DataContract(Name = "SessionReconnection", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SessionReconnection
    {
        [EnumMember]
        Always = 0,

        [EnumMember]
        DisconnectedOnly = 1,

        [EnumMember]
        SameEndpointOnly = 2
    }

    [DataContract(Name = "SessionState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SessionState
    {
        /// <summary>
        /// Other is -1, so a default SessionState is PreparingSession (0), and Unknown is a
        /// separate member at 6.
        /// </summary>
        [EnumMember]
        Other = -1,

        [EnumMember]
        PreparingSession = 0,

        [EnumMember]
        Connected = 1,

        [EnumMember]
        Active = 2,

        [EnumMember]
        Disconnected = 3,

        [EnumMember]
        Reconnecting = 4,

        [EnumMember]
        NonBrokeredSession = 5,

        [EnumMember]
        Unknown = 6
    }

    [DataContract(Name = "SessionSupport", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SessionSupport
    {
        [EnumMember]
        SingleSession = 0,

        [EnumMember]
        MultiSession = 1
    }

    [DataContract(Name = "SessionType", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SessionType
    {
        [EnumMember]
        Desktop = 0,

        [EnumMember]
        Application = 1
    }

    /// <summary>
    /// Each day takes its own bit from 1 (Sunday) to 64 (Saturday), so days combine with |, and
    /// Monday | Friday is 2 + 32 = 34, on which HasFlag(Monday) is true.
    /// </summary>
    [Flags]
    [DataContract(Name = "TimeSchemeDays", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum TimeSchemeDays
    {
        [EnumMember]
        Sunday = 1,

        [EnumMember]
        Monday = 2,

        [EnumMember]
        Tuesday = 4,

        [EnumMember]
        Wednesday = 8,

        [EnumMember]
        Thursday = 16,

        [EnumMember]
        Friday = 32,

        [EnumMember]
        Saturday = 64,

        /// <summary>
        /// Weekdays is 2 + 4 + 8 + 16 + 32 = 62, Monday to Friday, so Weekdays.HasFlag(Tuesday) is
        /// true, and ToString on 62 returns "Weekdays" rather than a list of days.
        /// </summary>
        [EnumMember]
        Weekdays = 62,

        /// <summary>
        /// Weekend is 1 + 64 = 65, Sunday plus Saturday, and Weekdays | Weekend is 127, with every
        /// day bit set.
        /// </summary>
        [EnumMember]
        Weekend = 65
    }

    [DataContract(Name = "VMToolsState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum VMToolsState
    {
        [EnumMember]
        NotPresent = 0,

        [EnumMember]
        Unknown = 1,

        [EnumMember]
        NotStarted = 2,

        [EnumMember]
        Running = 3
    }

    [DataContract(Name = "WebhookTrigger", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum WebhookTrigger
    {
        /// <summary>
        /// MachineRegistration is the only trigger and also the zero default.
        /// </summary>
        [EnumMember]
        MachineRegistration = 0
    }

    [DataContract(Name = "WillShutdownAfterUseReason", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum WillShutdownAfterUseReason
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        ResetDiskImage = 1,

        [EnumMember]
        ScheduledNaturalReboot = 2,

        [EnumMember]
        OnDemandNaturalReboot = 3
    }
}
