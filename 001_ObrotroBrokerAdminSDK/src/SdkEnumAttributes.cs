using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "AlertMetric", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum AlertMetric
    {
        [EnumMember]
        HypervisorConnectionUnavailable = -1,

        [EnumMember]
        Cpu = 0,

        [EnumMember]
        Memory = 1,

        [EnumMember]
        Network = 2,

        [EnumMember]
        Disk = 3,

        [EnumMember]
        HostConnection = 4,

        [EnumMember]
        HostReboot = 5,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "AlertSeverity", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum AlertSeverity
    {
        [EnumMember]
        Red = 0,

        [EnumMember]
        Yellow = 1,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "AllocationType", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum AllocationType
    {
        [EnumMember]
        Permanent = 0,

        [EnumMember]
        Static = 0,

        [EnumMember]
        Random = 1,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "AllowedConnection", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum AllowedConnection
    {
        [EnumMember]
        Filtered = 0,

        [EnumMember]
        NotViaAG = 1,

        [EnumMember]
        ViaAG = 2,

        [EnumMember]
        AnyViaAG = 3,

        [EnumMember]
        AnyNotViaAG = 4,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "AllowedUser", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum AllowedUser
    {
        [EnumMember]
        Filtered = 0,

        [EnumMember]
        AnyAuthenticated = 1,

        [EnumMember]
        Any = 2,

        [EnumMember]
        AnonymousOnly = 3,

        [EnumMember]
        FilteredOrAnonymous = 4,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "AppDnaAnalysisState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum AppDnaAnalysisState
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Unknown = 1,

        [EnumMember]
        Unsupported = 2,

        [EnumMember]
        Capturing = 3,

        [EnumMember]
        Canceled = 4,

        [EnumMember]
        Analyzing = 5,

        [EnumMember]
        Ready = 6,

        [EnumMember]
        Failed = 7,

        [EnumMember]
        Importing = 8,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "AppDnaCompatibility", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum AppDnaCompatibility
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Unsupported = 1,

        [EnumMember]
        Unknown = 2,

        [EnumMember]
        Compatible = 3,

        [EnumMember]
        ProblemsDetected = 4,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ApplicationType", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum ApplicationType
    {
        [EnumMember]
        HostedOnDesktop = 0,

        [EnumMember]
        InstalledOnClient = 1,

        [EnumMember]
        SessionPreLauncher = 2,

        [EnumMember]
        PublishedContent = 3,

        [EnumMember]
        PackagedApplication = 4,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "BrokerCacheObjects", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.Flags]
    public enum BrokerCacheObjects
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Applications = 1,

        [EnumMember]
        Desktops = 2,

        [EnumMember]
        Icons = 4,

        [EnumMember]
        Workers = 8,

        [EnumMember]
        Leases = 16,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "BrokerLeaseType", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum BrokerLeaseType
    {
        [EnumMember]
        Enumeration = 0,

        [EnumMember]
        Launch = 1,
    }

    internal static class BrokerSDKConstants
    {
        #region public constants

        public const string LicenseServerProbeCapability = "LicenseServerProbe";
        public const string UserDeviceLicensingCapability = "UserDeviceLicensing";
        public const string PersonalvDiskStorageCapability = "PersonalvDiskStorage";
        public const string DelegatedAdministrationCapability = "DelegatedAdministration";
        public const string ConfigurationLoggingCapability = "ConfigurationLogging";
        public const string MultiSessionCapability = "MultiSession";
        public const string RebootScheduleCapability = "RebootSchedule";
        public const string MachineConfigurationCapability = "MachineConfiguration";
        public const string MachineCommandsCapability = "MachineCommands";
        public const string IServiceAPI = "IServiceAPI";
        public const string SimplifiedApplicationSupportCapability = "SimplifiedApplicationSupport";
        public const string MetadataCapability = "Metadata";
        public const string RemotePCConfigurationCapability = "RemotePCConfiguration";
        public const string TestDatabaseConnectionCapability = "TestDatabaseConnection";
        public const string ImportMachineFromProvisioningSchemeCapability = "ImportMachineFromProvisioningScheme";
        public const string VmToolsReportingCapability = "VmToolsReporting";
        public const string FunctionalLevelSupportCapability = "FunctionalLevelSupport";
        public const string TrialOperationVerificationCapability = "TrialOperationVerification";
        public const string HdxSslControlCapability = "HdxSslControl";
        public const string MachineSpecificSupportedPowerActionsCapability = "MachineSpecificSupportedPowerActions";
        public const string ApplicationFoldersCapability = "ApplicationFolders";
        public const string PerControllerLicensingStatusCapability = "PerControllerLicensingStatus";
        public const string AnonymousSessionsCapability = "AnonymousSessions";
        public const string ApplicationUsageLimitsCapability = "ApplicationUsageLimits";
        public const string SessionPreLaunchCapability = "SessionPreLaunch";
        public const string SessionLingerCapability = "SessionLinger";
        public const string SessionRecordingControlCapability = "SessionRecordingControl";
        public const string ConnectionLeasingCapability = "ConnectionLeasing";
        public const string PvdAbsoluteThrottlingCapability = "PvdAbsoluteThrottling";
        public const string MachinePublishedNameCapability = "MachinePublishedName";
        public const string MachineTagging = "MachineTagging";
        public const string ApplicationTagging = "ApplicationTagging";
        public const string TagDescriptions = "TagDescriptions";
        public const string TagUsageReporting = "TagUsageReporting";
        public const string ZonesSupportCapability = "ZonesSupport";
        public const string ApplicationGroups = "ApplicationGroups";
        public const string PerAppMachineConfigurations = "PerAppMachineConfigurations";
        public const string FunctionalLevelL5Capability = "FunctionalLevelL5";
        public const string FunctionalLevelL7Capability = "FunctionalLevelL7";
        public const string FunctionalLevelL7_6Capability = "FunctionalLevelL7_6";
        public const string FunctionalLevelL7_7Capability = "FunctionalLevelL7_7";
        public const string FunctionalLevelL7_8Capability = "FunctionalLevelL7_8";
        public const string FunctionalLevelL7_9Capability = "FunctionalLevelL7_9";
        public const string FunctionalLevelL7_20Capability = "FunctionalLevelL7_20";
        public const string FunctionalLevelL7_25Capability = "FunctionalLevelL7_25";
        public const string FunctionalLevelL7_30Capability = "FunctionalLevelL7_30";
        public const string FunctionalLevelL7_34Capability = "FunctionalLevelL7_34";
        public const string DefaultMinFunctionalLevelCapability = "DefaultMinFunctionalLevel";
        public const string MultipleRebootWarningsCapability = "MultipleRebootWarnings";
        public const string AnyViaAGSettingCapability = "AnyViaAGSetting";
        public const string ReserveMachineCapability = "ReserveMachine";
        public const string TagRemoveAllVisibleRelationsCapability = "TagRemoveAllVisibleRelations";
        public const string LocalHostCacheCapability = "LocalHostCacheCapability";
        public const string ExplicitPreferredControllerHCCapability = "ExplicitPreferredControllerHC";
        public const string ZonePreferenceCapability = "ZonePreference";
        public const string DesktopsFaultedCapability = "DesktopsFaulted";  
        public const string UnconfiguredMachinesLogCapability = "UnconfiguredMachinesLog";
        public const string MultipleRebootSchedulesPerGroupCapability = "MultipleRebootSchedulesPerGroup";
        public const string RestrictToTagCapability = "RestrictToTag";
        public const string SingleAppPerSession = "SingleAppPerSession";
        public const string MultiTypeLicensingCapability = "MultiTypeLicensing";
        public const string MachineLogOnTypeCapability = "MachineLogOnType";
        public const string RdsAutoscalingCapability = "RdsAutoscaling";
        public const string RestrictAutoscaleTagCapability = "RestrictAutoscaleTag";
        public const string CatalogTagsCapability = "CatalogTags";
        public const string VerticalScalingForRdsCapability = "UseVerticalScalingForRdsLaunches";
        public const string DesktopGroupRebootCycleTagsCapability = "DesktopGroupRebootCycleTags";
        public const string VdiHalfHourGranularityCapability = "VdiHalfHourGranularity";
        public const string FlushScopeCache = "FlushScopeCache";
        public const string AppProtectionCapability = "AppProtection";
        public const string MaintenanceModeReasonCapability = "MaintenanceModeReason";
        public const string XmlServiceKeys = "XmlServiceKeys";
        public const string ScheduledNaturalRebootCapability = "ScheduledNaturalReboot";
        public const string AutoscaleForcedLogOffsCapability = "AutoscaleForcedLogOffs";
        public const string DefaultReuseMachinesWithoutShutdownInOutageCapability = "DefaultReuseMachinesWithoutShutdownInOutage";
        public const string DynamicSessionTimeoutsCapability = "DynamicSessionTimeouts";
        public const string RebootScheduleAdditionalOptionsCapability = "RebootScheduleAdditionalOptions";
        public const string BulkUCImportCapability = "BulkUCImport";
        public const string AutomaticRestartForUntaggedMachinesCapability = "AutomaticRestartForUntaggedMachines";
        public const string BulkAFImportCapability = "BulkAFImport";
        public const string AutoscaleLogOffReminderCapability = "AutoscaleLogOffReminder";
        public const string AutoscaleMinIdleUntaggedPercent = "AutoscaleMinIdleUntaggedPercent";
        public const string CatalogFoldersCapability = "CatalogFolders";
        public const string ApplicationGroupFoldersCapability = "ApplicationGroupFolders";
        public const string DesktopGroupFoldersCapability = "DesktopGroupFolders";
        public const string BulkBMImportCapability = "BulkBMImport";
        public const string BulkBMImportCapability2 = "BulkBMImport2";
        public const string RemoveBulkBMSiteMetadataCapability = "RemoveBulkBMSiteMetadata";
        public const string AnyNotViaAGSettingCapability = "AnyNotViaAGSetting";
        public const string IncludedSmartAccessFilterTypeCapability = "IncludedSmartAccessFilterType";
        public const string DesktopPropsViaMachineCapability = "DesktopPropsViaMachine";
        public const string BulkBAImportCapability = "BulkBAImport";
        public const string DefaultApplicationIconCapability = "DefaultApplicationIcon";
        public const string ProjectedAutoscaleMachineQuerySupportCapability = "ProjectedAutoscaleMachineQuerySupport";
        public const string ImportExportPolicySetDataCapability = "ImportExportPolicySetData";
        #endregion public constants
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "CBPVersion", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum CBPVersion
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        v1_0 = 100,

        [EnumMember]
        v1_5 = 150,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "CatalogKind", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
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

        [EnumMember]
        PvsPvd = 6,
    }


    public enum CmdletAuthType
    {
        None = 0,

        BearerToken = 1,

        CloudToken = 2,
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ColorDepth", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum ColorDepth
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FourBit = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EightBit = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SixteenBit = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwentyFourBit = 3,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ConnectionFailureReason", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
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
        SessionLimitReached = 6,

        [EnumMember]
        Other = 100,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ConnectionMode", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum ConnectionMode
    {
        [EnumMember]
        Undefined = -1,

        [EnumMember]
        Brokered = 0,

        [EnumMember]
        Unbrokered = 1,

        [EnumMember]
        ThirdPartyBroker = 2,

        [EnumMember]
        ThirdPartyBrokerWithLicensing = 3,

        [EnumMember]
        LeasedConnection = 4,

        [EnumMember]
        VdaHighAvailabilityMode = 5,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ControllerState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum ControllerState
    {
        [EnumMember]
        Failed = -1,

        [EnumMember]
        Off = 0,

        [EnumMember]
        Transitioning = 1,

        [EnumMember]
        Active = 2,
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CpuPriorityLevel", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum CpuPriorityLevel
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        BelowNormal = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AboveNormal = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 4,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "DeliveryType", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum DeliveryType
    {
        [EnumMember]
        DesktopsOnly = 0,

        [EnumMember]
        AppsOnly = 1,

        [EnumMember]
        DesktopsAndApps = 2,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "DeregistrationReason", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum DeregistrationReason
    {
        [EnumMember]
        AgentShutdown = 0,

        [EnumMember]
        AgentSuspended = 1,

        [EnumMember]
        AgentRequested = 2,

        [EnumMember]
        IncompatibleVersion = 100,

        [EnumMember]
        AgentAddressResolutionFailed = 101,

        [EnumMember]
        AgentNotContactable = 102,

        [EnumMember]
        AgentWrongActiveDirectoryOU = 103,

        [EnumMember]
        EmptyRegistrationRequest = 104,

        [EnumMember]
        MissingRegistrationCapabilities = 105,

        [EnumMember]
        MissingAgentVersion = 106,

        [EnumMember]
        InconsistentRegistrationCapabilities = 107,

        [EnumMember]
        NotLicensedForFeature = 108,

        [EnumMember]
        UnsupportedCredentialSecurityVersion = 109,

        [EnumMember]
        InvalidRegistrationRequest = 110,

        [EnumMember]
        SingleMultiSessionMismatch = 111,

        [EnumMember]
        FunctionalLevelTooLowForCatalog = 112,

        [EnumMember]
        FunctionalLevelTooLowForDesktopGroup = 113,

        [EnumMember]
        OSNotCompatibleWithDdc = 114,
        
        [EnumMember]
        VMNotCompatibleWithDdc = 115,

        [EnumMember]
        PowerOff = 200,

        [EnumMember]
        DesktopRestart = 201,

        [EnumMember]
        DesktopRemoved = 202,

        [EnumMember]
        AgentRejectedSettingsUpdate = 203,

        [EnumMember]
        SendSettingsFailure = 204,

        [EnumMember]
        SessionAuditFailure = 205,

        [EnumMember]
        SessionPrepareFailure = 206,

        [EnumMember]
        ContactLost = 207,

        [EnumMember]
        SettingsCreationFailure = 208,

        [EnumMember]
        UnknownError = 300,

        [EnumMember]
        BrokerRegistrationLimitReached = 301,

        [EnumMember]
        RegistrationStateMismatch = 302,

        [EnumMember]
        MachineInRegistrationSinBin = 303,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "DesktopKind", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum DesktopKind
    {
        [EnumMember]
        Private = 0,

        [EnumMember]
        Shared = 1,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "DesktopSummaryState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum DesktopSummaryState
    {
        [EnumMember]
        Off = 0,

        [EnumMember]
        Unregistered = 1,

        [EnumMember]
        Available = 2,

        [EnumMember]
        Disconnected = 3,

        [EnumMember]
        InUse = 4,

        [EnumMember]
        Preparing = 5,
    }
}
