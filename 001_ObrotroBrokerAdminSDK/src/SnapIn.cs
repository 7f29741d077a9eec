/*
 * Serves as the PowerShell snap-in entry point for the broker administration cmdlets. It also
 * holds the shared table that turns a server-side SDK error id into a PowerShell error category
 * plus a message. The static constructor runs once, on first use of the SnapIn type, and works in
 * this order: it creates the log source, fills the error table, sets the version, attaches an
 * assembly-resolve handler and initializes logging with that log source.
 * StatusInfo.StatusInfoForErrorId reads the table and falls back to the UnknownError entry. The
 * Name, Description and Vendor overrides supply the fixed metadata PowerShell reads for the
 * snap-in.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Management.Automation;
    using System.Reflection;

    using Obrotro.Fma.Sdk.Utilities;
    using Obrotro.Fma.Sdk.Utilities.Logging;

    /// <summary>
    /// PowerShell requires a Snap-In DLL entry point, so we create one
    /// that supplies default metadata.
    /// </summary>
    [RunInstaller(true), System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class SnapIn : PSSnapIn
    {
        /// <summary>
        /// Broker Snapin GUID.
        /// </summary>
        public const string BrokerSnapin = "0D100667-DC17-46C1-AF6B-A614CBF3EFE6";

        /// <summary>
        /// Logging source for the snap-in.
        /// </summary>
        public static readonly IFmaLog LogSource;

        #region StatusInfo

        /// <summary>
        /// Information about the way an error is represented at the SDK level,
        /// when a server-side error, with <see cref="Obrotro.Broker.Admin.SDK.SdkErrorId"/>, occurs.
        /// </summary>
        public class StatusInfo
        {
            /// <summary>
            /// Gets the ErrorCategory to be used for this type of error, when exposed by the PowerShell SDK.
            /// </summary>
            public ErrorCategory ErrorCategory { get; private set; }

            /// <summary>
            /// Gets the message to be used for this type of error.
            /// </summary>
            public string Message { get; private set; }

            /// <summary>
            /// Initializes a new instance of the StatusInfo class.
            /// </summary>
            /// <param name="errorCategory">Category of the error.</param>
            /// <param name="message">Message for the error.</param>
            public StatusInfo(ErrorCategory errorCategory, string message)
            {
                // Both properties have private setters and are set only in this constructor, so a
                // StatusInfo does not change after it is built. That lets the single instances
                // stored in the lookup table be returned to every caller as they are. No check is
                // made on either argument, so a null message passed here is stored as null.
                this.ErrorCategory = errorCategory;
                // This constructor does no formatting of its own, so what a caller later reads
                // from Message is exactly the string passed in, which in the shown table is an
                // ErrorMessages member.
                this.Message = message;
            }

            /// <summary>
            /// Gets the info for a specific SDK error id.
            /// </summary>
            /// <param name="errorId">ID of the error.</param>
            /// <returns>Error status information.</returns>
            public static StatusInfo StatusInfoForErrorId(SdkErrorId errorId)
            {
                // Declared without a value because TryGetValue always assigns it through the out
                // parameter. It receives either the found entry or the default, null, when the key
                // is missing, and the null case is replaced just below.
                StatusInfo info;

                // Reading ErrorIdInfoLookup, a private static of the enclosing SnapIn class, makes
                // the runtime run SnapIn's static constructor before this first read, so the table
                // is already built here. A miss happens when an id has no entry. For example, an
                // SdkErrorId value cast from an integer the table does not list takes the fallback
                // branch instead of returning null.
                if (!ErrorIdInfoLookup.TryGetValue(errorId, out info))
                {
                    // Fallback for ids without their own entry: they are reported as
                    // InvalidOperation with the UnknownError message. Unlike TryGetValue, the
                    // indexer throws KeyNotFoundException on a miss, so this line depends on the
                    // static constructor registering SdkErrorId.UnknownError. Without that entry,
                    // every unmapped id would raise an exception here instead of getting a generic
                    // result.
                    info = ErrorIdInfoLookup[SdkErrorId.UnknownError];
                }

                // The result is the shared instance held in the table, so two lookups of the same
                // id return the same reference. It is non-null whenever either the requested id or
                // UnknownError maps to a constructed StatusInfo, which every entry in the shown
                // table is.
                return info;
            }
        }
        #endregion

        /// <summary>
        /// Lookup table of error info, keyed by SDK error id.
        /// </summary>
        private static readonly Dictionary<SdkErrorId, StatusInfo> ErrorIdInfoLookup;

        /// <summary>
        /// The static version.
        /// </summary>
        public static readonly Version Version;

        /// <summary>
        /// Initializes the static members of the SnapIn class.
        /// </summary>
        static SnapIn()
        {
            // Assigned first because Log.Init, at the end of this constructor, receives this
            // value; moving that call above this line would pass the field's default of null. The
            // module is built from a fixed source name and the BrokerSnapin constant. Because
            // BrokerSnapin is a const, other code that reads it has the literal compiled in, and
            // that read alone does not trigger this static constructor.
            LogSource = new LogSourceModule("BrokerSnapin", BrokerSnapin).WithTraceContext();

            // Built with a collection initializer, which calls Add for each pair. A repeated
            // SdkErrorId key would make Add throw ArgumentException, the static constructor would
            // fail, and every later use of SnapIn would throw TypeInitializationException. Each
            // entry pairs an id with the ErrorCategory PowerShell reports and its ErrorMessages
            // text; for example, UnknownMachine gives ObjectNotFound and MachineInUse gives
            // ResourceBusy. Key and message names usually match but need not, as
            // InvalidOperationOnReservedMachine uses MachineReserved. The dictionary is private
            // and only read after this point, so concurrent lookups from several threads need no
            // locking.
            ErrorIdInfoLookup = new Dictionary<SdkErrorId, StatusInfo>
            {
                { SdkErrorId.UnknownError, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.UnknownError) },
                { SdkErrorId.AccessDenied, new StatusInfo(ErrorCategory.PermissionDenied, ErrorMessages.AccessDenied) },
                { SdkErrorId.NoMatchingItems, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.NoMatchingItems) },
                { SdkErrorId.DataStoreException, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.DataStoreException) },
                { SdkErrorId.NoServerErrorId, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.NoServerErrorId) },
                { SdkErrorId.InvalidServerPortString, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidServerPortString) },
                { SdkErrorId.InvalidPortNumber, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidPortNumber) },
                { SdkErrorId.InvalidServerGuid, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidServerGuid) },
                { SdkErrorId.InvalidServerVersion, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.InvalidServerVersion) },
                { SdkErrorId.UnexpectedException, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.UnexpectedException) },
                { SdkErrorId.MultipleRelationshipsSpecified, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.MultipleRelationshipsSpecified) },
                { SdkErrorId.NoRelationshipSpecified, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.NoRelationshipSpecified) },
                { SdkErrorId.DataStoreUnconfigured, new StatusInfo(ErrorCategory.NotInstalled, ErrorMessages.DataStoreUnconfigured) },
                { SdkErrorId.SiteUnconfigured, new StatusInfo(ErrorCategory.NotInstalled, ErrorMessages.SiteUnconfigured) },
                { SdkErrorId.UnknownAccount, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownAccount) },
                { SdkErrorId.UnknownObject, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownObject) },
                { SdkErrorId.InvalidIPAddress, new StatusInfo(ErrorCategory.InvalidType, ErrorMessages.InvalidIPAddress) },
                { SdkErrorId.InvalidTimeZone, new StatusInfo(ErrorCategory.InvalidType, ErrorMessages.InvalidTimeZone) },
                { SdkErrorId.InvalidScheduleStartTime, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidScheduleStartTime) },
                { SdkErrorId.MachineAlreadyAllocated, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.MachineAlreadyAllocated) },
                { SdkErrorId.InvalidStatusUpdatingFTA, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.InvalidStatusUpdatingFTA) },
                { SdkErrorId.BrowserNameTooLong, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.BrowserNameTooLong) },
                { SdkErrorId.InvalidSlotName, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidSlotName) },
                { SdkErrorId.DataStoreAlreadyConfigured, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.DataStoreAlreadyConfigured) },
                { SdkErrorId.UserAccountRequired, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.UserAccountRequired) },
                { SdkErrorId.MustSupplyNameOrSID, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.MustSupplyNameOrSID) },
                { SdkErrorId.MustNotSupplyBothNameAndSID, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.MustNotSupplyBothNameAndSID) },
                { SdkErrorId.InvalidConnectionString, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidConnectionString) },
                { SdkErrorId.NoDatabaseUpgradeAvailable, new StatusInfo(ErrorCategory.InvalidResult, ErrorMessages.NoDatabaseUpgradeAvailable) },
                { SdkErrorId.VdaCommunicationTimeout, new StatusInfo(ErrorCategory.OperationTimeout, ErrorMessages.VdaCommunicationTimeout) },
                { SdkErrorId.VdaCommunicationError, new StatusInfo(ErrorCategory.ResourceUnavailable, ErrorMessages.VdaCommunicationError) },
                { SdkErrorId.InvalidZone, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidZone) },
                { SdkErrorId.FeatureNotEnabled, new StatusInfo(ErrorCategory.NotEnabled, ErrorMessages.FeatureNotEnabled) },
                { SdkErrorId.ConnectionLeasingNotSupported, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.ConnectionLeasingNotSupported) },
                { SdkErrorId.PvDNotSupported, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.PvDNotSupported) },
                { SdkErrorId.AppDisksNotSupported, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.AppDisksNotSupported) },
                { SdkErrorId.NotAllowedByMultiSiteService, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.NotAllowedByMultiSiteService) },
                { SdkErrorId.UnknownConfigurationDataSetting, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.UnknownConfigurationDataSetting) },
                { SdkErrorId.InvalidConfigurationDataValue, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.InvalidConfigurationDataValue) },
                { SdkErrorId.SdkQueryTooComplex, new StatusInfo(ErrorCategory.OperationTimeout, ErrorMessages.SdkQueryTooComplex) },
                { SdkErrorId.ExceededMaxRecordCountLimit, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.ExceededMaxRecordCountLimit) },
                { SdkErrorId.ConcurrentMachineCommandLimitExceeded, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.ConcurrentMachineCommandLimitExceeded) },
                { SdkErrorId.NotSupportedInCloudDeployments, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.NotSupportedInCloudDeployments) },
                { SdkErrorId.PlatformNotSupported, new StatusInfo(ErrorCategory.NotEnabled, ErrorMessages.PlatformNotSupported) },
                { SdkErrorId.IncompleteCredentials, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.IncompleteCredentials) },
                { SdkErrorId.AuthenticationTypeLocked, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.AuthenticationTypeLocked) },
                { SdkErrorId.SqlCredentialsRequiredForAzure, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.SqlCredentialsRequiredForAzure) },
                { SdkErrorId.PasswordDataCorrupt, new StatusInfo(ErrorCategory.InvalidData, ErrorMessages.PasswordDataCorrupt) },
                { SdkErrorId.ConstraintViolation, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.ConstraintViolation) },
                { SdkErrorId.DuplicateObject, new StatusInfo(ErrorCategory.ResourceExists, ErrorMessages.DuplicateObject) },
                { SdkErrorId.UnsupportedWildcard, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.UnsupportedWildcard) },
                { SdkErrorId.OnPremOnlyFeature, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.OnPremOnlyFeature) },
                { SdkErrorId.InvalidSecurityIdentifier, new StatusInfo(ErrorCategory.InvalidData, ErrorMessages.InvalidSecurityIdentifier) },
                { SdkErrorId.InvalidAccount, new StatusInfo(ErrorCategory.InvalidType, ErrorMessages.InvalidAccount) },
                { SdkErrorId.InvalidIconData, new StatusInfo(ErrorCategory.InvalidData, ErrorMessages.InvalidIconData) },
                { SdkErrorId.PvsForVMInvalid, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.PvsForVMInvalid) },
                { SdkErrorId.PvsDetailsRequired, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.PvsDetailsRequired) },
                { SdkErrorId.PvsDetailsInvalid, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.PvsDetailsInvalid) },
                { SdkErrorId.MachinesArePhysicalRequired, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.MachinesArePhysicalRequired) },
                { SdkErrorId.MachinesArePhysicalConflict, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.MachinesArePhysicalConflict) },
                { SdkErrorId.InvalidPoolSize, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidPoolSize) },
                { SdkErrorId.UnknownController, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownController) },
                { SdkErrorId.PowerManagedController, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.PowerManagedController) },
                { SdkErrorId.MachineNotRegistered, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.MachineNotRegistered) },
                { SdkErrorId.UnknownMachine, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownMachine) },
                { SdkErrorId.MachineInUse, new SnapIn.StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.MachineInUse) },
                { SdkErrorId.MachineNotInDesktopGroup, new SnapIn.StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.MachineNotInDesktopGroup) },
                { SdkErrorId.MachineInDesktopGroup, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.MachineInDesktopGroup) },
                { SdkErrorId.MissingHostingData, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.MissingHostingData) },
                { SdkErrorId.SuperfluousHostingData, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.SuperfluousHostingData) },
                { SdkErrorId.UnknownMachineName, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownMachineName) },
                { SdkErrorId.IncompatibleMachine, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.IncompatibleMachine) },
                { SdkErrorId.IncompatibleMachineReservation, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.IncompatibleMachineReservation) },
                { SdkErrorId.InvalidOperationOnReservedMachine, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.MachineReserved) },
                { SdkErrorId.UnknownDesktopGroup, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownDesktopGroup) },
                { SdkErrorId.DuplicateDesktopGroupDisplayName, new StatusInfo(ErrorCategory.ResourceExists, ErrorMessages.DuplicateDesktopGroupDisplayName) },
                { SdkErrorId.UnknownDesktopGroupFolder, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownDesktopGroupFolder) },
                { SdkErrorId.IncompatibleDesktopGroup, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.IncompatibleDesktopGroup) },
                { SdkErrorId.DesktopGroupInUse, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.DesktopGroupInUse) },
                { SdkErrorId.DesktopGroupHasActiveRebootCycle, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.DesktopGroupHasActiveRebootCycle) },
                { SdkErrorId.DesktopGroupIsReferencedByGpo, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.DesktopGroupIsReferencedByGpo) },
                { SdkErrorId.MultiSessionPoolManagementNotSupported, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.MultiSessionPoolManagementNotSupported) },
                { SdkErrorId.DesktopGroupHasAssociatedApplications, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.DesktopGroupHasAssociatedApplications) },
                { SdkErrorId.HigherFunctionalLevelRequired, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.HigherFunctionalLevelRequired) },
                { SdkErrorId.FunctionalLevelTooLowForSetting, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.FunctionalLevelTooLowForSetting) },
                { SdkErrorId.DesktopGroupApplicationGroupNotFound, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.DesktopGroupApplicationGroupNotFound) },
                { SdkErrorId.InvalidZonePreference, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.InvalidZonePreference) },
                { SdkErrorId.UnknownDesktop, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownDesktop) },
                { SdkErrorId.IncompatibleDesktopUsage, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.IncompatibleDesktopUsage) },
                { SdkErrorId.IncompatibleDesktopAssignment, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.IncompatibleDesktopAssignment) },
                { SdkErrorId.DesktopAssigned, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.DesktopAssigned) },
                { SdkErrorId.InMaintenanceMode, new StatusInfo(ErrorCategory.ResourceUnavailable, ErrorMessages.InMaintenanceMode) },
                { SdkErrorId.GroupInMaintenanceMode, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.GroupInMaintenanceMode) },
                { SdkErrorId.MultipleUserAssignments, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.MultipleUserAssignments) },
                { SdkErrorId.MultipleDesktopAssignments, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.MultipleDesktopAssignments) },
                { SdkErrorId.UnknownApplication, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownApplication) },
                { SdkErrorId.ApplicationInUse, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.ApplicationInUse) },
                { SdkErrorId.DuplicateAppDisplayName, new StatusInfo(ErrorCategory.ResourceExists, ErrorMessages.DuplicateAppDisplayName) },
                { SdkErrorId.DuplicateAppBrowserName, new StatusInfo(ErrorCategory.ResourceExists, ErrorMessages.DuplicateAppBrowserName) },
                { SdkErrorId.NoRemainingDeliveryGroups, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.NoRemainingDeliveryGroups) },
                { SdkErrorId.NoStartMenuShortcuts, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.NoStartMenuShortcuts) },
                { SdkErrorId.UnknownApplicationFolder, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownApplicationFolder) },
                { SdkErrorId.UnknownIcon, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownIcon) },
                { SdkErrorId.IconInUse, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.IconInUse) },
                { SdkErrorId.UnknownPolicyRule, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownPolicyRule) },
                { SdkErrorId.PolicyRuleAppliedToMultipleApps, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.PolicyRuleAppliedToMultipleApps) },
                { SdkErrorId.PrivateAnonymousUsersNotSupported, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.PrivateAnonymousUsersNotSupported) },
                { SdkErrorId.VdiAnonymousUsersNotSupported, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.VdiAnonymousUsersNotSupported) },
                { SdkErrorId.UnknownFileTypeExtension, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownFileTypeExtension) },
                { SdkErrorId.ImportedFTACorrupted, new StatusInfo(ErrorCategory.InvalidData, ErrorMessages.ImportedFTACorrupted) },
                { SdkErrorId.UnknownConfiguredFTA, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownConfiguredFTA) },
                { SdkErrorId.UnknownImportedFTA, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownImportedFTA) },
                { SdkErrorId.DuplicateAdministrator, new StatusInfo(ErrorCategory.ResourceExists, ErrorMessages.DuplicateAdministrator) },
                { SdkErrorId.UnknownAdministrator, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownAdministrator) },
                { SdkErrorId.AdminFolderInUse, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.AdminFolderInUse) },
                { SdkErrorId.AdminFolderInvalid, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.AdminFolderInvalid) },
                { SdkErrorId.UnknownDesktopTag, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownDesktopTag) },
                { SdkErrorId.DesktopTagInUse, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.DesktopTagInUse) },
                { SdkErrorId.DesktopTagIsReferencedByGpo, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.DesktopTagIsReferencedByGpo) },
                { SdkErrorId.DesktopGroupHasNonSuspendableMachine, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.DesktopGroupHasNonSuspendableMachine) },
                { SdkErrorId.SuspendCapabilityRequired, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.SuspendCapabilityRequired) },
                { SdkErrorId.ApplicationFiltersNotCompatibleWithNonActiveDirectorySids, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.ApplicationFiltersNotCompatibleWithNonActiveDirectorySids) },
                { SdkErrorId.MaxDesktopsOutOfRange, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.MaxDesktopsOutOfRange) },
                { SdkErrorId.UnknownCatalog, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownCatalog) },
                { SdkErrorId.CatalogInUse, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.CatalogInUse) },
                { SdkErrorId.DuplicateCatalogDisplayName, new StatusInfo(ErrorCategory.ResourceExists, ErrorMessages.DuplicateCatalogDisplayName) },
                { SdkErrorId.UnknownCatalogFolder, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownCatalogFolder) },
                { SdkErrorId.NoAvailableMachine, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.NoAvailableMachine) },
                { SdkErrorId.UnknownHypervisorConnection, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownHypervisorConnection) },
                { SdkErrorId.HypervisorConnectionInUse, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.HypervisorConnectionInUse) },
                { SdkErrorId.IncompatibleCatalog, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.IncompatibleCatalog) },
                { SdkErrorId.UnknownPowerTimeScheme, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownPowerTimeScheme) },
                { SdkErrorId.PowerTimeSchemeInUse, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.PowerTimeSchemeInUse) },
                { SdkErrorId.PowerTimeSchemeSessionSupportMismatch, new StatusInfo(ErrorCategory.InvalidData, ErrorMessages.PowerTimeSchemeSessionSupportMismatch) },
                { SdkErrorId.InvalidPowerOffDelay, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidPowerOffDelay) },
                { SdkErrorId.InvalidResourceLeaseValidityPeriodInDays, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidResourceLeaseValidityPeriodInDays) },
                { SdkErrorId.InvalidRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidRestrictAutoscaleMinIdleUntaggedPercentDuringPeak) },
                { SdkErrorId.InvalidRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak) },
                { SdkErrorId.UnknownDumScheme, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownDumScheme) },
                { SdkErrorId.IncompatibleDumScheme, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.IncompatibleDumScheme) },
                { SdkErrorId.HypervisorInMaintenanceMode, new StatusInfo(ErrorCategory.ResourceUnavailable, ErrorMessages.HypervisorInMaintenanceMode) },
                { SdkErrorId.HypervisorZoneUnhealthy, new StatusInfo(ErrorCategory.ResourceUnavailable, ErrorMessages.HypervisorZoneUnhealthy) },
                { SdkErrorId.PowerTimeSchemeDaysOverlap, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.PowerTimeSchemeDaysOverlap) },
                { SdkErrorId.UnknownPowerAction, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownPowerAction) },
                { SdkErrorId.PowerActionsNotSupported, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.PowerActionsNotSupported) },
                { SdkErrorId.PowerActionInProgress, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.PowerActionInProgress) },
                { SdkErrorId.PowerActionComplete, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.PowerActionComplete) },
                { SdkErrorId.PowerActionIgnored, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.PowerActionIgnored) },
                { SdkErrorId.PowerActionNotStarted, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.PowerActionNotStarted) },
                { SdkErrorId.UnknownSession, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownSession) },
                { SdkErrorId.UnknownConfigurationSlot, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.UnknownConfigurationSlot) },
                { SdkErrorId.MachineConfigurationInUse, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.MachineConfigurationInUse) },
                { SdkErrorId.InvalidMachineConfigurationName, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidMachineConfigurationName) },
                { SdkErrorId.PolicyDoesNotMatchConfigurationSlot, new StatusInfo(ErrorCategory.InvalidData, ErrorMessages.PolicyDoesNotMatchConfigurationSlot) },
                { SdkErrorId.UnknownMachineConfiguration, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownMachineConfiguration) },
                { SdkErrorId.ConfigurationSlotInUseForDesktopGroup, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.ConfigurationSlotInUseForDesktopGroup) },
                { SdkErrorId.InvalidScopingOnNonscopableObject, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidScopingOnNonscopableObject) },
                { SdkErrorId.UnknownRebootSchedule, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.UnknownRebootSchedule) },
                { SdkErrorId.DuplicateRebootSchedule, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.DuplicateRebootSchedule) },
                { SdkErrorId.InvalidRebootScheduleDay, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidRebootScheduleDay) },
                { SdkErrorId.InvalidRebootScheduleStartDate, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidRebootScheduleStartDate) },
                { SdkErrorId.MissingRebootScheduleStartDate, new StatusInfo(ErrorCategory.NotSpecified, ErrorMessages.MissingRebootScheduleStartDate) },
                { SdkErrorId.IncompatibleRebootScheduleType, new StatusInfo(ErrorCategory.InvalidType, ErrorMessages.IncompatibleRebootScheduleType) },
                { SdkErrorId.DuplicateRebootScheduleName, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.DuplicateRebootScheduleName) },
                { SdkErrorId.AdvancedFilteringError, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.AdvancedFilteringError) },
                { SdkErrorId.InvalidCommandRecipient, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.InvalidCommandRecipient) },
                { SdkErrorId.SyncCommandsTargetMultipleMachines, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.SyncCommandsTargetMultipleMachines) },
                { SdkErrorId.SyncCommandsTargetMultipleCategories, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.SyncCommandsTargetMultipleCategories) },
                { SdkErrorId.UnknownSdkObject, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownSdkObject) },
                { SdkErrorId.MachineNotInProvisioningScheme, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.MachineNotInProvisioningScheme) },
                { SdkErrorId.SuperfluousHostingDataForMCS, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.SuperfluousHostingDataForMCS) },
                { SdkErrorId.MCSProvisionedCatalogNotInitalised, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.MCSProvisionedCatalogNotInitalised) },
                { SdkErrorId.CannotChangeMCSSettings, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.CannotChangeMCSSettings) },
                { SdkErrorId.PowerTimeSchemePeakHoursInvalid, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.PowerTimeSchemePeakHoursInvalid) },
                { SdkErrorId.PowerTimeSchemePoolSizeInvalid, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.PowerTimeSchemePoolSizeInvalid) },
                { SdkErrorId.InvalidDesktopKindForDeliveryType, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidDesktopKindForDeliveryType) },
                { SdkErrorId.IncompatibleSchemaVersion, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.IncompatibleSchemaVersion) },
                { SdkErrorId.InvalidAutoscaleLogOffReminderIntervalSecondsOffPeak, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidAutoscaleLogOffReminderIntervalSecondsOffPeak) },
                { SdkErrorId.InvalidAutoscaleLogOffReminderIntervalSecondsPeak, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidAutoscaleLogOffReminderIntervalSecondsPeak) },
                { SdkErrorId.InvalidArgument, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidArgument) },
                { SdkErrorId.UpdateCacheInvalidArgument, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.UpdateCacheInvalidArgument) },
                { SdkErrorId.ServiceGroupNotAllowed, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.ServiceGroupNotAllowed) },
                { SdkErrorId.SidMissingForEvictScript, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.SidMissingForEvictScript) },
                { SdkErrorId.SidSuppliedForNonEvictScript, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.SidSuppliedForNonEvictScript) },
                { SdkErrorId.NoSuitableServiceInstanceErrorId, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.NoSuitableServiceInstanceErrorId) },
                { SdkErrorId.MachineHypMcIdAlone, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.MachineHypMcIdAlone) },
                { SdkErrorId.SessionOperationFailed, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.SessionOperationFailed) },
                { SdkErrorId.IncompatibleTenants, new StatusInfo(ErrorCategory.PermissionDenied, ErrorMessages.IncompatibleTenants) },
                { SdkErrorId.MissingTenantId, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.MissingTenantId) },
                { SdkErrorId.UnsupportedMultiTenantSid, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.UnsupportedMultiTenantSid) },
                { SdkErrorId.CompositeSidTenantConflict, new StatusInfo(ErrorCategory.PermissionDenied, ErrorMessages.CompositeSidTenantConflict) },
                { SdkErrorId.MissingDbSchemaFeature, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.MissingDbSchemaFeature) },
                { SdkErrorId.DeniedByConfigurationLogging, new StatusInfo(ErrorCategory.PermissionDenied, ErrorMessages.DeniedByConfigurationLogging) },
                { SdkErrorId.ScopeNotFound, new StatusInfo(ErrorCategory.PermissionDenied, ErrorMessages.ScopeNotFound) },
                { SdkErrorId.InvalidBearerToken, new StatusInfo(ErrorCategory.PermissionDenied, ErrorMessages.InvalidBearerToken) },
                { SdkErrorId.UnknownRemotePCAccount, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownRemotePCAccount) },
                { SdkErrorId.CatalogMustBeRemotePC, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.CatalogMustBeRemotePC) },
                { SdkErrorId.OUMustBeUnique, new StatusInfo(ErrorCategory.ResourceExists, ErrorMessages.OUMustBeUnique) },
                { SdkErrorId.UnknownRemotePCMapping, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownRemotePCMapping) },
                { SdkErrorId.RemotePCMappingAlreadyExists, new StatusInfo(ErrorCategory.ResourceExists, ErrorMessages.RemotePCMappingAlreadyExists) },
                { SdkErrorId.DesktopGroupMustBeRemotePC, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.DesktopGroupMustBeRemotePC) },
                { SdkErrorId.CannotEnableRemotePC, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.CannotEnableRemotePC) },
                { SdkErrorId.RebootScheduleFrequencyOnceNotEnabled, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.RebootScheduleFrequencyOnceNotEnabled) },
                { SdkErrorId.CannotDisableRemotePC, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.CannotDisableRemotePC) },
                { SdkErrorId.RemotePCOneAssignmentPolicyRuleOnly, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.RemotePCOneAssignmentPolicyRuleOnly) },
                { SdkErrorId.HypervisorConnectionIsNotRpcCapable, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.HypervisorConnectionIsNotRpcCapable) },
                { SdkErrorId.HypervisorConnectionIsNotReady, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.HypervisorConnectionIsNotReady) },
                { SdkErrorId.FailedToAccessADObject, new StatusInfo(ErrorCategory.OpenError, ErrorMessages.FailedToAccessADObject) },
                { SdkErrorId.ControllerNameLookupFailed, new StatusInfo(ErrorCategory.ReadError, ErrorMessages.ControllerNameLookupFailed) },
                { SdkErrorId.InvalidLeafName, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidLeafName) },
                { SdkErrorId.UnknownSessionLinger, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.UnknownSessionLinger) },
                { SdkErrorId.UnknownSessionPreLaunch, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.UnknownSessionPreLaunch) },
                { SdkErrorId.DuplicateSessionPreLaunch, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.DuplicateSessionPreLaunch) },
                { SdkErrorId.DuplicateSessionLinger, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.DuplicateSessionLinger) },
                { SdkErrorId.TerminateConditionNotSpecified, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.TerminateConditionNotSpecified) },
                { SdkErrorId.InvalidTimerConfiguration, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidTimerConfiguration) },
                { SdkErrorId.OperationNotPermittedOnApplication, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.OperationNotPermittedOnApplication) },
                { SdkErrorId.UnknownApplicationGroup, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownApplicationGroup) },
                { SdkErrorId.ApplicationGroupInUse, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.ApplicationGroupInUse) },
                { SdkErrorId.ApplicationGroupHasAssociatedApplications, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.ApplicationGroupHasAssociatedApplications) },
                { SdkErrorId.DuplicateApplicationGroupDisplayName, new StatusInfo(ErrorCategory.ResourceExists, ErrorMessages.DuplicateApplicationGroupDisplayName) },
                { SdkErrorId.UnknownApplicationGroupFolder, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.UnknownApplicationGroupFolder) },
                { SdkErrorId.InvalidProductCode, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidProductCode) },
                { SdkErrorId.InvalidDesktopGroupLicensing, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidDesktopGroupLicensing) },
                { SdkErrorId.ReuseMachinesWithoutShutdownInOutageNotAllowed, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.ReuseMachinesWithoutShutdownInOutageNotAllowed) },
                { SdkErrorId.PolicyTemplatesChanged, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.PolicyTemplatesChanged) },
                { SdkErrorId.InvalidCloudSiteLicense, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidCloudSiteLicense) },
                { SdkErrorId.InvalidCloudValidLicenses, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.InvalidCloudValidLicenses) },
                { SdkErrorId.GpoPolicySetNotFound, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.GpoPolicySetNotFound) },
                { SdkErrorId.GpoPolicySetIsInUse, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.GpoPolicySetIsInUse) },
                { SdkErrorId.GpoPolicySetIsBuiltin, new StatusInfo(ErrorCategory.ResourceBusy, ErrorMessages.GpoPolicySetIsBuiltin) },
                { SdkErrorId.GpoFilterNotFound, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.GpoFilterNotFound) },
                { SdkErrorId.GpoFilterIsSingleton, new StatusInfo(ErrorCategory.ResourceExists, ErrorMessages.GpoFilterIsSingleton) },
                { SdkErrorId.GpoPolicyExists, new StatusInfo(ErrorCategory.ResourceExists, ErrorMessages.GpoPolicyExists) },
                { SdkErrorId.GpoPolicyGuidInUse, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.GpoPolicyGuidInUse) },
                { SdkErrorId.GpoPolicyNameEmpty, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.GpoPolicyNameEmpty) },
                { SdkErrorId.GpoPolicyNotFound, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.GpoPolicyNotFound) },
                { SdkErrorId.GpoPolicyIsBuiltin, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.GpoPolicyIsBuiltin) },
                { SdkErrorId.GpoSettingIsInUse, new StatusInfo(ErrorCategory.ResourceExists, ErrorMessages.GpoSettingIsInUse) },
                { SdkErrorId.GpoSettingNameEmpty, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.GpoSettingNameEmpty) },
                { SdkErrorId.GpoSettingNotFound, new StatusInfo(ErrorCategory.ObjectNotFound, ErrorMessages.GpoSettingNotFound) },
                { SdkErrorId.GpoSettingBadValue, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.GpoSettingBadValue) },
                { SdkErrorId.GpoSettingNoValue, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.GpoSettingNoValue) },
                { SdkErrorId.GpoBadPolicyPriorities, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.GpoBadPolicyPriorities) },
                { SdkErrorId.GpoPoliciesDiffer, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.GpoPoliciesDiffer) },
                { SdkErrorId.GpoPoliciesInMultipleSets, new StatusInfo(ErrorCategory.InvalidArgument, ErrorMessages.GpoPoliciesInMultipleSets) },
                { SdkErrorId.ResourceLeasingNotAllowed, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.ResourceLeasingNotAllowed) },
                { SdkErrorId.LhcSetSiteDynamicDataFailed, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.LhcSetSiteDynamicDataFailed) },
                { SdkErrorId.LhcSaveGpoPolicySetDataFailed, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.LhcSaveGpoPolicySetDataFailed) },
                { SdkErrorId.LhcSyncBrowserNamesFailed, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.LhcSyncBrowserNamesFailed) },
                { SdkErrorId.LhcSyncUniversalClaimsFailed, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.LhcSyncUniversalClaimsFailed) },
                { SdkErrorId.LhcSyncAdminFoldersFailed, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.LhcSyncAdminFoldersFailed) },
                { SdkErrorId.LhcRemoveBulkBrokerMachineSiteMetadataFailed, new StatusInfo(ErrorCategory.InvalidOperation, ErrorMessages.LhcRemoveBulkBrokerMachineSiteMetadataFailed) }
            };

            // Parsed from a four-part string, giving Major 7, Minor 42, Build 0 and Revision 0. A
            // string that Version cannot parse would throw here and make the whole static
            // constructor fail, leaving the type unusable.
            Version = new Version("7.42.0.0");

            // Attached once, because a static constructor runs at most once per type in an
            // application domain. The handler is therefore not added again however many SnapIn
            // instances the host creates. The runtime raises this event only after its own probing
            // has failed to find an assembly. This lets dependencies placed beside the snap-in
            // load even when they are not in the folders the host process searches.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainOnAssemblyResolve;

            // Runs last, after LogSource and the resolve handler are in place, and receives the
            // same log source object created at the start of this constructor.
            Log.Init(LogSource);
        }

        /// <summary>
        /// Resolves an assembly by returning a matching one already loaded, or by loading
        /// it from the directory that holds this snap-in.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="args">
        /// The <see cref="ResolveEventArgs"/> instance containing the event data.
        /// </param>
        /// <returns>
        /// The assembly that resolves the type, assembly, or resource; or null if the assembly cannot be resolved.
        /// </returns>
        private static Assembly CurrentDomainOnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            var assembly =
                AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(
                    x => { return x.FullName.Equals(args.Name, StringComparison.OrdinalIgnoreCase); });

            // The disk is touched only when nothing loaded matched, so an assembly already in
            // memory is returned as is rather than read again from a file.
            if (assembly == null)
            {
                // AssemblyName parses the display string, so its Name property holds just the
                // simple name, without version, culture or public key token. With the example
                // above, Name is "Foo". A display string that AssemblyName cannot parse makes this
                // constructor throw inside the handler.
                var name = new AssemblyName(args.Name);
                // The candidate path joins the folder of the assembly running this code, which is
                // the snap-in itself, with the simple name plus ".dll", giving for example
                // <snap-in folder>\Foo.dll. Only the simple name picks the file, so the version
                // and token from the request play no part in choosing it, and only the .dll
                // extension is tried.
                var fileName = Path.Combine(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                    name.Name + ".dll");
                // When no such file exists, assembly stays null. Returning null tells the runtime
                // that this handler could not resolve the request, so the normal load failure
                // reaches the code that asked for the assembly.
                if ( File.Exists(fileName) )
                {
                    // LoadFrom loads the file by its path. Any exception it raises, for example
                    // for a file that is not a valid assembly, is not caught in this handler.
                    assembly = Assembly.LoadFrom(fileName);
                }
            }

            // Returns the already-loaded match, or the assembly read from the snap-in folder, or
            // null when neither step found one.
            return assembly;
        }

        /// <summary>
        /// Gets the Name of the Snap-in
        /// </summary>
        public override string Name
        {
            // The fixed name PowerShell uses for this snap-in, for example as the argument to
            // Add-PSSnapin once it is registered. Changing it changes the name that scripts must
            // use to load these cmdlets.
            get { return "Obrotro.Broker.Admin.V2"; }
        }

        /// <summary>
        /// Gets the Description of the Snap-in.
        /// </summary>
        public override string Description
        {
            // Returns a literal, so every instance gives the same text, whatever the current
            // culture.
            get
            {
                // This is the text PowerShell shows as the snap-in's description, for example in
                // the output of Get-PSSnapin.
                return "This PowerShell snap-in contains cmdlets used to manage the Obrotro Broker.";
            }
        }

        /// <summary>
        /// Gets the Vendor of the Snap-in.
        /// </summary>
        public override 
            string Vendor
        {
            // Like Name and Description, the vendor is a fixed literal, so PowerShell reads the
            // same three metadata values from every instance of this class.
            get { return "Obrotro Systems, Inc."; }
        }
    }
}
