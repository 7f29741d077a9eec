namespace Obrotro.Broker.Admin.SDK
{
    using System.Management.Automation;
    using Obrotro.Fma.Sdk.Filtering;
    
    
    /// <summary>
    /// This class implements the Get-BrokerDesktopGroup cmdlet.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BrokerDesktopGroup", DefaultParameterSetName = "Filter")]
    [OutputType(typeof(DesktopGroup))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerDesktopGroupCommand : Obrotro.Broker.Admin.SDK.AdvancedGetCmdletBase
    {
        
        /// <summary>
        /// Gets the remote allowed protocol operation name.
        /// </summary>
        protected override string RemoteOperationName
        {
            get
            {
                return "GetDesktopGroup";
            }
        }
        
        /// <summary>
        /// Gets or sets the value to filter on Uid.
        /// </summary>
        [Parameter(Mandatory=true, ParameterSetName="UniqueId", Position=1)]
        [FilterParameter()]
        public int Uid { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on Name.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter", Position=1)]
        [FilterParameter()]
        public string Name { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AdminFolderName.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string AdminFolderName { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AdminFolderUid.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int AdminFolderUid { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AllowReconnectInMaintenanceMode.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool AllowReconnectInMaintenanceMode { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AppDisk.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.Guid AppDisk { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AppDnaAnalysisState.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.Nullable<Obrotro.Broker.Admin.SDK.AppDnaAnalysisState> AppDnaAnalysisState { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AppDnaCompatibility.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.Nullable<Obrotro.Broker.Admin.SDK.AppDnaCompatibility> AppDnaCompatibility { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AppProtectionKeyLoggingRequired.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool AppProtectionKeyLoggingRequired { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AppProtectionScreenCaptureRequired.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool AppProtectionScreenCaptureRequired { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutomaticPowerOnForAssigned.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool AutomaticPowerOnForAssigned { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutomaticPowerOnForAssignedDuringPeak.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool AutomaticPowerOnForAssignedDuringPeak { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutomaticRestartForUntaggedMachines.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool AutomaticRestartForUntaggedMachines { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutoscaleLogOffReminderEnabled.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool AutoscaleLogOffReminderEnabled { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutoscaleLogOffReminderIntervalSecondsOffPeak.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int AutoscaleLogOffReminderIntervalSecondsOffPeak { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutoscaleLogOffReminderIntervalSecondsPeak.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int AutoscaleLogOffReminderIntervalSecondsPeak { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutoscaleLogOffReminderMessage.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string AutoscaleLogOffReminderMessage { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutoscaleLogOffReminderTitle.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string AutoscaleLogOffReminderTitle { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutoscaleLogOffWarningMessage.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string AutoscaleLogOffWarningMessage { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutoscaleLogOffWarningTitle.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string AutoscaleLogOffWarningTitle { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int AutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutoscaleMaxSecondsBeforeForcedLogOffDuringPeak.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int AutoscaleMaxSecondsBeforeForcedLogOffDuringPeak { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on AutoscalingEnabled.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool AutoscalingEnabled { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on ColorDepth.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Obrotro.Broker.Admin.SDK.ColorDepth ColorDepth { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on DeliveryType.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Obrotro.Broker.Admin.SDK.DeliveryType DeliveryType { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on Description.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string Description { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on DesktopGroupName.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string DesktopGroupName { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on DesktopKind.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Obrotro.Broker.Admin.SDK.DesktopKind DesktopKind { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on DisconnectOffPeakIdleSessionAfterSeconds.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int DisconnectOffPeakIdleSessionAfterSeconds { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on DisconnectPeakIdleSessionAfterSeconds.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int DisconnectPeakIdleSessionAfterSeconds { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on Enabled.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool Enabled { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on InMaintenanceMode.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool InMaintenanceMode { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on IsRemotePC.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool IsRemotePC { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on IsUsedByGpo.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.Nullable<bool> IsUsedByGpo { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on LicenseModel.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.Nullable<Obrotro.Broker.Admin.SDK.LicenseModel> LicenseModel { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on LogoffOffPeakDisconnectedSessionAfterSeconds.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int LogoffOffPeakDisconnectedSessionAfterSeconds { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on LogoffPeakDisconnectedSessionAfterSeconds.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int LogoffPeakDisconnectedSessionAfterSeconds { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on MachineCost.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public decimal MachineCost { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on MachineLogOnType.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.Nullable<Obrotro.Broker.Admin.SDK.MachineLogOnType> MachineLogOnType { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on Metadata.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string Metadata { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on MinimumFunctionalLevel.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Obrotro.Broker.Admin.SDK.FunctionalLevel MinimumFunctionalLevel { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on OffPeakBufferSizePercent.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int OffPeakBufferSizePercent { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on OffPeakDisconnectAction.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Obrotro.Broker.Admin.SDK.SessionChangeHostingAction OffPeakDisconnectAction { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on OffPeakDisconnectTimeout.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int OffPeakDisconnectTimeout { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on OffPeakExtendedDisconnectAction.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Obrotro.Broker.Admin.SDK.SessionChangeHostingAction OffPeakExtendedDisconnectAction { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on OffPeakExtendedDisconnectTimeout.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int OffPeakExtendedDisconnectTimeout { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on OffPeakLogOffAction.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Obrotro.Broker.Admin.SDK.SessionChangeHostingAction OffPeakLogOffAction { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on OffPeakLogOffTimeout.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int OffPeakLogOffTimeout { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PeakAutoscaleAssignedPowerOnIdleAction.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [ValidateSetAttribute(new string[] {
            "Nothing",
            "Suspend",
            "Shutdown"})]
        [FilterParameter()]
        public string PeakAutoscaleAssignedPowerOnIdleAction { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PeakAutoscaleAssignedPowerOnIdleTimeout.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int PeakAutoscaleAssignedPowerOnIdleTimeout { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PeakBufferSizePercent.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int PeakBufferSizePercent { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PeakDisconnectAction.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Obrotro.Broker.Admin.SDK.SessionChangeHostingAction PeakDisconnectAction { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PeakDisconnectTimeout.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int PeakDisconnectTimeout { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PeakExtendedDisconnectAction.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Obrotro.Broker.Admin.SDK.SessionChangeHostingAction PeakExtendedDisconnectAction { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PeakExtendedDisconnectTimeout.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int PeakExtendedDisconnectTimeout { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PeakLogOffAction.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Obrotro.Broker.Admin.SDK.SessionChangeHostingAction PeakLogOffAction { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PeakLogOffTimeout.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int PeakLogOffTimeout { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PolicySetGuid.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.Nullable<System.Guid> PolicySetGuid { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PowerOffDelay.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int PowerOffDelay { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on ProductCode.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string ProductCode { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PublishedName.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string PublishedName { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on RequiredSleepCapability.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [ValidateSetAttribute(new string[] {
            "None",
            "Suspend"})]
        [FilterParameter()]
        public string RequiredSleepCapability { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on ResourceLeasingEnabled.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool ResourceLeasingEnabled { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on RestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int RestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on RestrictAutoscaleMinIdleUntaggedPercentDuringPeak.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int RestrictAutoscaleMinIdleUntaggedPercentDuringPeak { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on RestrictAutoscaleTagUid.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.Nullable<int> RestrictAutoscaleTagUid { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on ReuseMachinesWithoutShutdownInOutage.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool ReuseMachinesWithoutShutdownInOutage { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on ScopeId.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.Guid ScopeId { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on ScopeName.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string ScopeName { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on SecureIcaRequired.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool SecureIcaRequired { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on SessionSupport.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Obrotro.Broker.Admin.SDK.SessionSupport SessionSupport { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on SettlementPeriodBeforeAutoShutdown.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.TimeSpan SettlementPeriodBeforeAutoShutdown { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on SettlementPeriodBeforeUse.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.TimeSpan SettlementPeriodBeforeUse { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on ShutdownDesktopsAfterUse.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool ShutdownDesktopsAfterUse { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on Tag.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string Tag { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on TenantId.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.Nullable<System.Guid> TenantId { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on TimeZone.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string TimeZone { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on TotalApplicationGroups.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int TotalApplicationGroups { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on TotalApplications.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int TotalApplications { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on TurnOnAddedMachine.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public bool TurnOnAddedMachine { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on UseVerticalScaling.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.Nullable<bool> UseVerticalScaling { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on UUID.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public System.Guid UUID { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on ZonePreference.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Obrotro.Broker.Admin.SDK.ZonePreference ZonePreference { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on ApplicationGroupUid.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int ApplicationGroupUid { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on ApplicationUid.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int ApplicationUid { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on TagUid.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int TagUid { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on PowerTimeSchemeUid.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int PowerTimeSchemeUid { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on MachineConfigurationUid.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int MachineConfigurationUid { get; set; }
        
        /// <summary>
        /// Gets or sets the value to filter on RemotePCCatalogUid.
        /// </summary>
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int RemotePCCatalogUid { get; set; }
    }
}
