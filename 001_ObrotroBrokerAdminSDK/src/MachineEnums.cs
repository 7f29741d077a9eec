/*
 * Defines the integer-backed enumerations that the broker admin SDK exchanges through data
 * contract serialization. They cover machine connection and zone settings, deregistration reasons,
 * power states, catalog and desktop kinds, display and CPU settings, alerts, application access
 * and controller state. Each enum carries a DataContract name and namespace and marks every member
 * with EnumMember, so the serializer writes members by name: renaming a member changes the wire
 * form, while renumbering changes stored or cast integer values. The types in the V1 CLR namespace
 * keep the same contract namespace as the ones above, so the V1 segment does not appear in
 * serialized data.
 */
using Obrotro.Broker.Admin.SDK;
using System;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    [DataContract(Name = "WindowsConnectionSetting", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum WindowsConnectionSetting
    {
        /// <summary>
        /// Zero is the value of an uninitialised WindowsConnectionSetting field, so a new value
        /// reads as LogonEnabled.
        /// </summary>
        [EnumMember]
        LogonEnabled = 0,

        [EnumMember]
        Draining = 1,

        [EnumMember]
        DrainingUntilRestart = 2,

        [EnumMember]
        LogonDisabled = 3
    }

    [DataContract(Name = "ZonePreference", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum ZonePreference
    {
        /// <summary>
        /// Values are spaced in tens, with UserHome and UserHomeOnly both in the 10s, so an int
        /// such as 12 casts to a ZonePreference that no member names, and Enum.IsDefined returns
        /// false for it.
        /// </summary>
        [EnumMember]
        UserLocation = 0,

        [EnumMember]
        UserHome = 10,

        [EnumMember]
        UserHomeOnly = 11,

        [EnumMember]
        ApplicationHome = 20
    }
}

namespace Obrotro.Broker.Admin.SDK.V1
{

    [DataContract(Name = "DeregistrationReason", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum DeregistrationReason
    {
        [EnumMember]
        AgentShutdown = 0,

        [EnumMember]
        AgentSuspended = 1,

        [EnumMember]
        AgentRequested = 2,

        /// <summary>
        /// Numbering jumps from 2 to 100 at this member, so casting an int such as 50 gives a
        /// DeregistrationReason that no member names, and Enum.IsDefined returns false for it.
        /// </summary>
        [EnumMember]
        IncompatibleAgent = 100,

        [EnumMember]
        BrokerRegistrationLimitReached = 101,

        [EnumMember]
        AgentAddressResolutionFailed = 102,

        [EnumMember]
        AgentNotContactable = 103,

        [EnumMember]
        AgentConfigurationError = 104,

        [EnumMember]
        AgentRejectedConfiguration = 105,

        [EnumMember]
        CommunicationFailure = 106,

        [EnumMember]
        ContactLost = 107,

        [EnumMember]
        BrokerError = 108,

        [EnumMember]
        DesktopRestart = 109,

        [EnumMember]
        DesktopRemoved = 110
    }

    [DataContract(Name = "DesktopPowerState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum DesktopPowerState
    {
        /// <summary>
        /// Unmanaged holds 0, so a default DesktopPowerState reads as Unmanaged rather than Unknown
        /// (1).
        /// </summary>
        [EnumMember]
        Unmanaged = 0,

        [EnumMember]
        Unknown = 1,

        [EnumMember]
        Unavailable = 2,

        [EnumMember]
        Off = 3,

        [EnumMember]
        On = 4,

        [EnumMember]
        Suspended = 5,

        [EnumMember]
        TurningOn = 6,

        [EnumMember]
        TurningOff = 7,

        [EnumMember]
        Suspending = 8,

        [EnumMember]
        Resuming = 9
    }

    [DataContract(Name="CatalogKind", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum CatalogKind
    {
        [EnumMember]
        ThinCloned = 0,

        [EnumMember]
        SingleImage = 1,

        [EnumMember]
        PowerManaged = 2,

        [EnumMember]
        Unmanaged = 3,

        [EnumMember]
        Pvs = 4,

        [EnumMember]
        Pvd = 5,

        /// <summary>
        /// PvsPvd (6) is a separate member, not a bitwise combination of Pvs (4) and Pvd (5),
        /// because the enum has no Flags attribute and 4 | 5 is 5.
        /// </summary>
        [EnumMember]
        PvsPvd = 6
    }

    [DataContract(Name = "DesktopKind", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum DesktopKind
    {
        [EnumMember]
        Private = 0,

        [EnumMember]
        Shared = 1,

        [EnumMember]
        PrivateApp = 2,

        [EnumMember]
        SharedApp = 3
    }

    [DataContract(Name = "CpuPriorityLevel", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum CpuPriorityLevel
    {
        [EnumMember]
        Low = 0,

        [EnumMember]
        BelowNormal = 1,

        [EnumMember]
        Normal = 2,

        [EnumMember]
        AboveNormal = 3,

        [EnumMember]
        High = 4
    }

    [DataContract(Name = "ColorDepth", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum ColorDepth
    {
        /// <summary>
        /// Members count upwards from 0 rather than holding the bit depth, so TwentyFourBit casts
        /// to 3, not 24.
        /// </summary>
        [EnumMember]
        FourBit = 0,

        [EnumMember]
        EightBit = 1,

        [EnumMember]
        SixteenBit = 2,

        [EnumMember]
        TwentyFourBit = 3
    }

    [DataContract(Name = "ConnectionFailureReason", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum ConnectionFailureReason
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        SessionPreparation = 1,

        [EnumMember]
        RegistrationTimeout = 2,

        [EnumMember]
        ConnectionTimeout = 3,

        [EnumMember]
        Licensing = 4,

        [EnumMember]
        Ticketing = 5,

        [EnumMember]
        Other = 6
    }

    [DataContract(Name="AlertMetric", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum AlertMetric
    {
        [EnumMember]
        Cpu = 0,

        [EnumMember]
        Memory = 1,

        [EnumMember]
        Network = 2,

        [EnumMember]
        Disk = 3
    }

    [DataContract(Name="AlertSeverity", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum AlertSeverity
    {
        /// <summary>
        /// Red holds 0, so a default AlertSeverity reads as Red.
        /// </summary>
        [EnumMember]
        Red = 0,

        [EnumMember]
        Yellow = 1
    }

    [DataContract(Name="ApplicationType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum ApplicationType
    {
        [EnumMember]
        HostedOnDesktop = 0,

        [EnumMember]
        InstalledOnClient = 1
    }

    [DataContract(Name="AllowedConnection", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum AllowedConnection
    {
        [EnumMember]
        Filtered = 0,

        [EnumMember]
        NotViaAG = 1,

        [EnumMember]
        ViaAG = 2
    }

    [DataContract(Name="AllowedUser", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum AllowedUser
    {
        [EnumMember]
        Filtered = 0,

        /// <summary>
        /// AnyAuthenticated and Any have no explicit values and take 1 and 2 from their position
        /// after Filtered, so inserting a member above them shifts those numbers.
        /// </summary>
        [EnumMember]
        AnyAuthenticated,

        [EnumMember]
        Any
    }

    [DataContract(Name="ControllerState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum ControllerState
    {
        /// <summary>
        /// With Failed at -1, Off holds 0 and is the value of a default ControllerState.
        /// </summary>
        [EnumMember]
        Failed = -1,

        [EnumMember]
        Off = 0,

        [EnumMember]
        Transitioning = 1,

        [EnumMember]
        Active = 2
    }

    [DataContract(Name="AllocationType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum AllocationType
    {
        /// <summary>
        /// Permanent holds 0 and so is the default AllocationType.
        /// </summary>
        [EnumMember]
        Permanent = 0,

        [EnumMember]
        Random = 1
    }
}
