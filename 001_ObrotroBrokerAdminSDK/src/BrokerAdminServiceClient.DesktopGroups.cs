/*
 * Exposes the desktop-group operations of IBrokerAdminService on the client class by forwarding
 * each call to the channel that the WCF ClientBase base class provides. Every method here makes
 * exactly one call on base.Channel, passes its own arguments through in the order they are
 * declared, and returns the ReturnRecord that call yields; out parameters are filled by that same
 * call. No state is kept here beyond the channel owned by ClientBase, so each method needs a
 * client that is still open or openable, not closed or faulted. The operations come in Set, New,
 * Add, Remove, metadata, name-test and webhook forms, most with one variant that picks targets by
 * a name string and one that picks them by an int array of unique IDs.
 */
namespace Obrotro.Broker.Admin.SDK
{
    public partial class BrokerAdminServiceClient : System.ServiceModel.ClientBase<IBrokerAdminService>, IBrokerAdminService
    {

        /// <summary>
        /// Updates desktop groups picked by name, forwarding a long run of parameter pairs in which
        /// each bool prefixed "set" sits directly before the value it accompanies. The wrapper
        /// reads neither member of any pair; whether a value is applied is left to the service.
        /// Because many neighbouring parameters share the type bool or int, keep the order
        /// identical to the interface signature when editing: swapping two same-typed arguments
        /// still compiles but silently sends one setting's value under another's slot.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbDesktopGroupByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.DesktopGroup[] sdkObjects, System.Version snapinVersion, bool setAllowReconnectInMaintenanceMode, bool valueAllowReconnectInMaintenanceMode, bool setAppDisks, System.Guid[] valueAppDisks, bool setAppProtectionKeyLoggingRequired, bool valueAppProtectionKeyLoggingRequired, bool setAppProtectionScreenCaptureRequired, bool valueAppProtectionScreenCaptureRequired, bool setAutomaticPowerOnForAssigned, bool valueAutomaticPowerOnForAssigned, bool setAutomaticPowerOnForAssignedDuringPeak, bool valueAutomaticPowerOnForAssignedDuringPeak, bool setAutomaticRestartForUntaggedMachines, bool valueAutomaticRestartForUntaggedMachines, bool setAutoscaleLogOffReminderEnabled, bool valueAutoscaleLogOffReminderEnabled, bool setAutoscaleLogOffReminderIntervalSecondsOffPeak, int valueAutoscaleLogOffReminderIntervalSecondsOffPeak, bool setAutoscaleLogOffReminderIntervalSecondsPeak, int valueAutoscaleLogOffReminderIntervalSecondsPeak, bool setAutoscaleLogOffReminderMessage, string valueAutoscaleLogOffReminderMessage, bool setAutoscaleLogOffReminderTitle, string valueAutoscaleLogOffReminderTitle, bool setAutoscaleLogOffWarningMessage, string valueAutoscaleLogOffWarningMessage, bool setAutoscaleLogOffWarningTitle, string valueAutoscaleLogOffWarningTitle, bool setAutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak, int valueAutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak, bool setAutoscaleMaxSecondsBeforeForcedLogOffDuringPeak, int valueAutoscaleMaxSecondsBeforeForcedLogOffDuringPeak, bool setAutoscalingEnabled, bool valueAutoscalingEnabled, bool setColorDepth, Obrotro.Broker.Admin.SDK.ColorDepth valueColorDepth, bool setDeliveryType, Obrotro.Broker.Admin.SDK.DeliveryType valueDeliveryType, bool setDescription, string valueDescription, bool setDisconnectOffPeakIdleSessionAfterSeconds, int valueDisconnectOffPeakIdleSessionAfterSeconds, bool setDisconnectPeakIdleSessionAfterSeconds, int valueDisconnectPeakIdleSessionAfterSeconds, bool setEnabled, bool valueEnabled, bool setIconUid, int valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setIsRemotePC, bool valueIsRemotePC, bool setLicenseModel, System.Nullable<Obrotro.Broker.Admin.SDK.LicenseModel> valueLicenseModel, bool setLogoffOffPeakDisconnectedSessionAfterSeconds, int valueLogoffOffPeakDisconnectedSessionAfterSeconds, bool setLogoffPeakDisconnectedSessionAfterSeconds, int valueLogoffPeakDisconnectedSessionAfterSeconds, bool setMachineCost, decimal valueMachineCost, bool setMachineLogOnType, System.Nullable<Obrotro.Broker.Admin.SDK.MachineLogOnType> valueMachineLogOnType, bool setMinimumFunctionalLevel, Obrotro.Broker.Admin.SDK.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setOffPeakBufferSizePercent, int valueOffPeakBufferSizePercent, bool setOffPeakDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valueOffPeakDisconnectAction, bool setOffPeakDisconnectTimeout, int valueOffPeakDisconnectTimeout, bool setOffPeakExtendedDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valueOffPeakExtendedDisconnectAction, bool setOffPeakExtendedDisconnectTimeout, int valueOffPeakExtendedDisconnectTimeout, bool setOffPeakLogOffAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valueOffPeakLogOffAction, bool setOffPeakLogOffTimeout, int valueOffPeakLogOffTimeout, bool setPeakAutoscaleAssignedPowerOnIdleAction, string valuePeakAutoscaleAssignedPowerOnIdleAction, bool setPeakAutoscaleAssignedPowerOnIdleTimeout, int valuePeakAutoscaleAssignedPowerOnIdleTimeout, bool setPeakBufferSizePercent, int valuePeakBufferSizePercent, bool setPeakDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valuePeakDisconnectAction, bool setPeakDisconnectTimeout, int valuePeakDisconnectTimeout, bool setPeakExtendedDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valuePeakExtendedDisconnectAction, bool setPeakExtendedDisconnectTimeout, int valuePeakExtendedDisconnectTimeout, bool setPeakLogOffAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valuePeakLogOffAction, bool setPeakLogOffTimeout, int valuePeakLogOffTimeout, bool setPolicySetGuid, System.Nullable<System.Guid> valuePolicySetGuid, bool setPowerOffDelay, int valuePowerOffDelay, bool setProductCode, string valueProductCode, bool setProtocolPriority, string[] valueProtocolPriority, bool setPublishedName, string valuePublishedName, bool setRequiredSleepCapability, string valueRequiredSleepCapability, bool setResourceLeasingEnabled, bool valueResourceLeasingEnabled, bool setRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, int valueRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, bool setRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, int valueRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, bool setRestrictAutoscaleTagUid, System.Nullable<int> valueRestrictAutoscaleTagUid, bool setReuseMachinesWithoutShutdownInOutage, bool valueReuseMachinesWithoutShutdownInOutage, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setSettlementPeriodBeforeAutoShutdown, System.TimeSpan valueSettlementPeriodBeforeAutoShutdown, bool setSettlementPeriodBeforeUse, System.TimeSpan valueSettlementPeriodBeforeUse, bool setShutdownDesktopsAfterUse, bool valueShutdownDesktopsAfterUse, bool setTimeZone, string valueTimeZone, bool setTurnOnAddedMachine, bool valueTurnOnAddedMachine, bool setUseVerticalScaling, System.Nullable<bool> valueUseVerticalScaling, bool setZonePreferences, Obrotro.Broker.Admin.SDK.ZonePreference[] valueZonePreferences, string origName, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            // Arguments go out positionally in the same order as declared above, ending with
            // origName, isSilent and loggingId; out errorUniqueID and out sdkObjects are written
            // by this call, which satisfies the compiler's rule that every out parameter is
            // assigned before return. If the channel call throws, for example a WCF
            // CommunicationException or TimeoutException, no ReturnRecord comes back and the
            // caller should not rely on either out value.
            return base.Channel.SetChbDesktopGroupByName(out errorUniqueID, out sdkObjects, snapinVersion, setAllowReconnectInMaintenanceMode, valueAllowReconnectInMaintenanceMode, setAppDisks, valueAppDisks, setAppProtectionKeyLoggingRequired, valueAppProtectionKeyLoggingRequired, setAppProtectionScreenCaptureRequired, valueAppProtectionScreenCaptureRequired, setAutomaticPowerOnForAssigned, valueAutomaticPowerOnForAssigned, setAutomaticPowerOnForAssignedDuringPeak, valueAutomaticPowerOnForAssignedDuringPeak, setAutomaticRestartForUntaggedMachines, valueAutomaticRestartForUntaggedMachines, setAutoscaleLogOffReminderEnabled, valueAutoscaleLogOffReminderEnabled, setAutoscaleLogOffReminderIntervalSecondsOffPeak, valueAutoscaleLogOffReminderIntervalSecondsOffPeak, setAutoscaleLogOffReminderIntervalSecondsPeak, valueAutoscaleLogOffReminderIntervalSecondsPeak, setAutoscaleLogOffReminderMessage, valueAutoscaleLogOffReminderMessage, setAutoscaleLogOffReminderTitle, valueAutoscaleLogOffReminderTitle, setAutoscaleLogOffWarningMessage, valueAutoscaleLogOffWarningMessage, setAutoscaleLogOffWarningTitle, valueAutoscaleLogOffWarningTitle, setAutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak, valueAutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak, setAutoscaleMaxSecondsBeforeForcedLogOffDuringPeak, valueAutoscaleMaxSecondsBeforeForcedLogOffDuringPeak, setAutoscalingEnabled, valueAutoscalingEnabled, setColorDepth, valueColorDepth, setDeliveryType, valueDeliveryType, setDescription, valueDescription, setDisconnectOffPeakIdleSessionAfterSeconds, valueDisconnectOffPeakIdleSessionAfterSeconds, setDisconnectPeakIdleSessionAfterSeconds, valueDisconnectPeakIdleSessionAfterSeconds, setEnabled, valueEnabled, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setIsRemotePC, valueIsRemotePC, setLicenseModel, valueLicenseModel, setLogoffOffPeakDisconnectedSessionAfterSeconds, valueLogoffOffPeakDisconnectedSessionAfterSeconds, setLogoffPeakDisconnectedSessionAfterSeconds, valueLogoffPeakDisconnectedSessionAfterSeconds, setMachineCost, valueMachineCost, setMachineLogOnType, valueMachineLogOnType, setMinimumFunctionalLevel, valueMinimumFunctionalLevel, setName, valueName, setOffPeakBufferSizePercent, valueOffPeakBufferSizePercent, setOffPeakDisconnectAction, valueOffPeakDisconnectAction, setOffPeakDisconnectTimeout, valueOffPeakDisconnectTimeout, setOffPeakExtendedDisconnectAction, valueOffPeakExtendedDisconnectAction, setOffPeakExtendedDisconnectTimeout, valueOffPeakExtendedDisconnectTimeout, setOffPeakLogOffAction, valueOffPeakLogOffAction, setOffPeakLogOffTimeout, valueOffPeakLogOffTimeout, setPeakAutoscaleAssignedPowerOnIdleAction, valuePeakAutoscaleAssignedPowerOnIdleAction, setPeakAutoscaleAssignedPowerOnIdleTimeout, valuePeakAutoscaleAssignedPowerOnIdleTimeout, setPeakBufferSizePercent, valuePeakBufferSizePercent, setPeakDisconnectAction, valuePeakDisconnectAction, setPeakDisconnectTimeout, valuePeakDisconnectTimeout, setPeakExtendedDisconnectAction, valuePeakExtendedDisconnectAction, setPeakExtendedDisconnectTimeout, valuePeakExtendedDisconnectTimeout, setPeakLogOffAction, valuePeakLogOffAction, setPeakLogOffTimeout, valuePeakLogOffTimeout, setPolicySetGuid, valuePolicySetGuid, setPowerOffDelay, valuePowerOffDelay, setProductCode, valueProductCode, setProtocolPriority, valueProtocolPriority, setPublishedName, valuePublishedName, setRequiredSleepCapability, valueRequiredSleepCapability, setResourceLeasingEnabled, valueResourceLeasingEnabled, setRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, valueRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, setRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, valueRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, setRestrictAutoscaleTagUid, valueRestrictAutoscaleTagUid, setReuseMachinesWithoutShutdownInOutage, valueReuseMachinesWithoutShutdownInOutage, setSecureIcaRequired, valueSecureIcaRequired, setSettlementPeriodBeforeAutoShutdown, valueSettlementPeriodBeforeAutoShutdown, setSettlementPeriodBeforeUse, valueSettlementPeriodBeforeUse, setShutdownDesktopsAfterUse, valueShutdownDesktopsAfterUse, setTimeZone, valueTimeZone, setTurnOnAddedMachine, valueTurnOnAddedMachine, setUseVerticalScaling, valueUseVerticalScaling, setZonePreferences, valueZonePreferences, origName, isSilent, loggingId);
        }

        /// <summary>
        /// Mirror of the by-name update above, with the same pair list in the same order; only the
        /// targeting argument differs, an int array of unique IDs in place of origName. Several
        /// values are nullable here (license model, machine log-on type, policy set GUID,
        /// restrict-autoscale tag UID, vertical scaling), so null can be sent as the paired value,
        /// whereas the TimeSpan, int, decimal and plain bool values cannot be null.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbDesktopGroupByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.DesktopGroup[] sdkObjects, System.Version snapinVersion, bool setAllowReconnectInMaintenanceMode, bool valueAllowReconnectInMaintenanceMode, bool setAppDisks, System.Guid[] valueAppDisks, bool setAppProtectionKeyLoggingRequired, bool valueAppProtectionKeyLoggingRequired, bool setAppProtectionScreenCaptureRequired, bool valueAppProtectionScreenCaptureRequired, bool setAutomaticPowerOnForAssigned, bool valueAutomaticPowerOnForAssigned, bool setAutomaticPowerOnForAssignedDuringPeak, bool valueAutomaticPowerOnForAssignedDuringPeak, bool setAutomaticRestartForUntaggedMachines, bool valueAutomaticRestartForUntaggedMachines, bool setAutoscaleLogOffReminderEnabled, bool valueAutoscaleLogOffReminderEnabled, bool setAutoscaleLogOffReminderIntervalSecondsOffPeak, int valueAutoscaleLogOffReminderIntervalSecondsOffPeak, bool setAutoscaleLogOffReminderIntervalSecondsPeak, int valueAutoscaleLogOffReminderIntervalSecondsPeak, bool setAutoscaleLogOffReminderMessage, string valueAutoscaleLogOffReminderMessage, bool setAutoscaleLogOffReminderTitle, string valueAutoscaleLogOffReminderTitle, bool setAutoscaleLogOffWarningMessage, string valueAutoscaleLogOffWarningMessage, bool setAutoscaleLogOffWarningTitle, string valueAutoscaleLogOffWarningTitle, bool setAutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak, int valueAutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak, bool setAutoscaleMaxSecondsBeforeForcedLogOffDuringPeak, int valueAutoscaleMaxSecondsBeforeForcedLogOffDuringPeak, bool setAutoscalingEnabled, bool valueAutoscalingEnabled, bool setColorDepth, Obrotro.Broker.Admin.SDK.ColorDepth valueColorDepth, bool setDeliveryType, Obrotro.Broker.Admin.SDK.DeliveryType valueDeliveryType, bool setDescription, string valueDescription, bool setDisconnectOffPeakIdleSessionAfterSeconds, int valueDisconnectOffPeakIdleSessionAfterSeconds, bool setDisconnectPeakIdleSessionAfterSeconds, int valueDisconnectPeakIdleSessionAfterSeconds, bool setEnabled, bool valueEnabled, bool setIconUid, int valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setIsRemotePC, bool valueIsRemotePC, bool setLicenseModel, System.Nullable<Obrotro.Broker.Admin.SDK.LicenseModel> valueLicenseModel, bool setLogoffOffPeakDisconnectedSessionAfterSeconds, int valueLogoffOffPeakDisconnectedSessionAfterSeconds, bool setLogoffPeakDisconnectedSessionAfterSeconds, int valueLogoffPeakDisconnectedSessionAfterSeconds, bool setMachineCost, decimal valueMachineCost, bool setMachineLogOnType, System.Nullable<Obrotro.Broker.Admin.SDK.MachineLogOnType> valueMachineLogOnType, bool setMinimumFunctionalLevel, Obrotro.Broker.Admin.SDK.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setOffPeakBufferSizePercent, int valueOffPeakBufferSizePercent, bool setOffPeakDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valueOffPeakDisconnectAction, bool setOffPeakDisconnectTimeout, int valueOffPeakDisconnectTimeout, bool setOffPeakExtendedDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valueOffPeakExtendedDisconnectAction, bool setOffPeakExtendedDisconnectTimeout, int valueOffPeakExtendedDisconnectTimeout, bool setOffPeakLogOffAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valueOffPeakLogOffAction, bool setOffPeakLogOffTimeout, int valueOffPeakLogOffTimeout, bool setPeakAutoscaleAssignedPowerOnIdleAction, string valuePeakAutoscaleAssignedPowerOnIdleAction, bool setPeakAutoscaleAssignedPowerOnIdleTimeout, int valuePeakAutoscaleAssignedPowerOnIdleTimeout, bool setPeakBufferSizePercent, int valuePeakBufferSizePercent, bool setPeakDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valuePeakDisconnectAction, bool setPeakDisconnectTimeout, int valuePeakDisconnectTimeout, bool setPeakExtendedDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valuePeakExtendedDisconnectAction, bool setPeakExtendedDisconnectTimeout, int valuePeakExtendedDisconnectTimeout, bool setPeakLogOffAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valuePeakLogOffAction, bool setPeakLogOffTimeout, int valuePeakLogOffTimeout, bool setPolicySetGuid, System.Nullable<System.Guid> valuePolicySetGuid, bool setPowerOffDelay, int valuePowerOffDelay, bool setProductCode, string valueProductCode, bool setProtocolPriority, string[] valueProtocolPriority, bool setPublishedName, string valuePublishedName, bool setRequiredSleepCapability, string valueRequiredSleepCapability, bool setResourceLeasingEnabled, bool valueResourceLeasingEnabled, bool setRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, int valueRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, bool setRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, int valueRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, bool setRestrictAutoscaleTagUid, System.Nullable<int> valueRestrictAutoscaleTagUid, bool setReuseMachinesWithoutShutdownInOutage, bool valueReuseMachinesWithoutShutdownInOutage, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setSettlementPeriodBeforeAutoShutdown, System.TimeSpan valueSettlementPeriodBeforeAutoShutdown, bool setSettlementPeriodBeforeUse, System.TimeSpan valueSettlementPeriodBeforeUse, bool setShutdownDesktopsAfterUse, bool valueShutdownDesktopsAfterUse, bool setTimeZone, string valueTimeZone, bool setTurnOnAddedMachine, bool valueTurnOnAddedMachine, bool setUseVerticalScaling, System.Nullable<bool> valueUseVerticalScaling, bool setZonePreferences, Obrotro.Broker.Admin.SDK.ZonePreference[] valueZonePreferences, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            // Forwards the pairs unchanged and then uniqueIDs, isSilent and loggingId. A null or
            // empty uniqueIDs array is passed through as given, since nothing here checks it; any
            // effect of that is decided by the service. The returned DesktopGroup array likewise
            // comes straight from the channel, with no filtering or reordering on this side.
            return base.Channel.SetChbDesktopGroupByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAllowReconnectInMaintenanceMode, valueAllowReconnectInMaintenanceMode, setAppDisks, valueAppDisks, setAppProtectionKeyLoggingRequired, valueAppProtectionKeyLoggingRequired, setAppProtectionScreenCaptureRequired, valueAppProtectionScreenCaptureRequired, setAutomaticPowerOnForAssigned, valueAutomaticPowerOnForAssigned, setAutomaticPowerOnForAssignedDuringPeak, valueAutomaticPowerOnForAssignedDuringPeak, setAutomaticRestartForUntaggedMachines, valueAutomaticRestartForUntaggedMachines, setAutoscaleLogOffReminderEnabled, valueAutoscaleLogOffReminderEnabled, setAutoscaleLogOffReminderIntervalSecondsOffPeak, valueAutoscaleLogOffReminderIntervalSecondsOffPeak, setAutoscaleLogOffReminderIntervalSecondsPeak, valueAutoscaleLogOffReminderIntervalSecondsPeak, setAutoscaleLogOffReminderMessage, valueAutoscaleLogOffReminderMessage, setAutoscaleLogOffReminderTitle, valueAutoscaleLogOffReminderTitle, setAutoscaleLogOffWarningMessage, valueAutoscaleLogOffWarningMessage, setAutoscaleLogOffWarningTitle, valueAutoscaleLogOffWarningTitle, setAutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak, valueAutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak, setAutoscaleMaxSecondsBeforeForcedLogOffDuringPeak, valueAutoscaleMaxSecondsBeforeForcedLogOffDuringPeak, setAutoscalingEnabled, valueAutoscalingEnabled, setColorDepth, valueColorDepth, setDeliveryType, valueDeliveryType, setDescription, valueDescription, setDisconnectOffPeakIdleSessionAfterSeconds, valueDisconnectOffPeakIdleSessionAfterSeconds, setDisconnectPeakIdleSessionAfterSeconds, valueDisconnectPeakIdleSessionAfterSeconds, setEnabled, valueEnabled, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setIsRemotePC, valueIsRemotePC, setLicenseModel, valueLicenseModel, setLogoffOffPeakDisconnectedSessionAfterSeconds, valueLogoffOffPeakDisconnectedSessionAfterSeconds, setLogoffPeakDisconnectedSessionAfterSeconds, valueLogoffPeakDisconnectedSessionAfterSeconds, setMachineCost, valueMachineCost, setMachineLogOnType, valueMachineLogOnType, setMinimumFunctionalLevel, valueMinimumFunctionalLevel, setName, valueName, setOffPeakBufferSizePercent, valueOffPeakBufferSizePercent, setOffPeakDisconnectAction, valueOffPeakDisconnectAction, setOffPeakDisconnectTimeout, valueOffPeakDisconnectTimeout, setOffPeakExtendedDisconnectAction, valueOffPeakExtendedDisconnectAction, setOffPeakExtendedDisconnectTimeout, valueOffPeakExtendedDisconnectTimeout, setOffPeakLogOffAction, valueOffPeakLogOffAction, setOffPeakLogOffTimeout, valueOffPeakLogOffTimeout, setPeakAutoscaleAssignedPowerOnIdleAction, valuePeakAutoscaleAssignedPowerOnIdleAction, setPeakAutoscaleAssignedPowerOnIdleTimeout, valuePeakAutoscaleAssignedPowerOnIdleTimeout, setPeakBufferSizePercent, valuePeakBufferSizePercent, setPeakDisconnectAction, valuePeakDisconnectAction, setPeakDisconnectTimeout, valuePeakDisconnectTimeout, setPeakExtendedDisconnectAction, valuePeakExtendedDisconnectAction, setPeakExtendedDisconnectTimeout, valuePeakExtendedDisconnectTimeout, setPeakLogOffAction, valuePeakLogOffAction, setPeakLogOffTimeout, valuePeakLogOffTimeout, setPolicySetGuid, valuePolicySetGuid, setPowerOffDelay, valuePowerOffDelay, setProductCode, valueProductCode, setProtocolPriority, valueProtocolPriority, setPublishedName, valuePublishedName, setRequiredSleepCapability, valueRequiredSleepCapability, setResourceLeasingEnabled, valueResourceLeasingEnabled, setRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, valueRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, setRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, valueRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, setRestrictAutoscaleTagUid, valueRestrictAutoscaleTagUid, setReuseMachinesWithoutShutdownInOutage, valueReuseMachinesWithoutShutdownInOutage, setSecureIcaRequired, valueSecureIcaRequired, setSettlementPeriodBeforeAutoShutdown, valueSettlementPeriodBeforeAutoShutdown, setSettlementPeriodBeforeUse, valueSettlementPeriodBeforeUse, setShutdownDesktopsAfterUse, valueShutdownDesktopsAfterUse, setTimeZone, valueTimeZone, setTurnOnAddedMachine, valueTurnOnAddedMachine, setUseVerticalScaling, valueUseVerticalScaling, setZonePreferences, valueZonePreferences, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Creates a desktop group from two parallel arrays, where propertyName[i] is meant to pair
        /// with propertyValue[i]. This is a looser form than the Set methods: properties are named
        /// by string and values are typed as object, so the compiler checks neither the names nor
        /// the value types. Mismatched lengths or unknown names are not caught here and only
        /// surface in the ReturnRecord or a fault from the service.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord NewChbDesktopGroup(out Obrotro.Broker.Admin.SDK.DesktopGroup sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId)
        {
            // Single object out rather than an array, unlike the Set methods; it is filled by the
            // channel call and handed straight back to the caller.
            return base.Channel.NewChbDesktopGroup(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        /// <summary>
        /// Links the group picked by name to another object through a relationship given as a
        /// string, with relatedObject as an SdkObjectReference for the other end. Extra settings
        /// travel as parallel parameterNames and parameterValues arrays, with the same unchecked
        /// pairing by index as in the New method.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord AddChbDesktopGroupByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId)
        {
            // One pass-through call; errorUniqueID is the only out value and carries whatever the
            // service reports, since the wrapper does not inspect the ReturnRecord before
            // returning it.
            return base.Channel.AddChbDesktopGroupByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Same relationship add as the by-name form, but targets are chosen by an int array of
        /// unique IDs, so a single call can name several groups at once. The wrapper neither
        /// removes duplicate IDs nor checks that the array is non-empty.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord AddChbDesktopGroupByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId)
        {
            // Arguments keep the interface order: snapinVersion, relationshipName, relatedObject,
            // uniqueIDs, then the two parallel parameter arrays and loggingId.
            return base.Channel.AddChbDesktopGroupByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Reverse of the by-name add, with one extra bool, force, placed after the parameter
        /// arrays and before loggingId. The wrapper gives force no meaning of its own; it is simply
        /// forwarded, so any difference it makes in removal behaviour comes from the service.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbDesktopGroupByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId)
        {
            // Straight forward to the channel with force in the same position; moving it next to
            // another bool would still compile, so match the interface when editing.
            return base.Channel.RemoveChbDesktopGroupByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, force, loggingId);
        }

        /// <summary>
        /// By-ID form of the relationship removal, taking the same force flag. As with the other
        /// by-ID calls, the uniqueIDs array is sent as supplied and may target several groups in
        /// one request.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbDesktopGroupByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId)
        {
            // Passes uniqueIDs, parameterNames, parameterValues and force through unchanged and
            // returns the channel's ReturnRecord directly.
            return base.Channel.RemoveChbDesktopGroupByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, force, loggingId);
        }

        /// <summary>
        /// Writes metadata on the groups given by unique ID, using a Dictionary whose keys are
        /// metadata names and whose values are their string values. The dictionary is handed to the
        /// channel as is, so passing an empty map versus null is a distinction only the service
        /// sees. isSilent is forwarded alongside, and the updated groups come back through
        /// sdkObjects.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbDesktopGroupMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.DesktopGroup[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            // Forwards metadataMap before uniqueIDs, matching the interface order; out
            // errorUniqueID and out sdkObjects are both set by this call.
            return base.Channel.SetChbDesktopGroupMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// By-name counterpart of the metadata write above, taking a single name string where the
        /// other form takes an ID array, and otherwise forwarding the same dictionary and flags.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbDesktopGroupMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.DesktopGroup[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            // Returns the channel's result without change; the DesktopGroup array it fills is not
            // read here.
            return base.Channel.SetChbDesktopGroupMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }

        /// <summary>
        /// Removes one metadata entry, named by metadataName, from the groups given by unique ID.
        /// Unlike the metadata write, this form has no isSilent argument and no out array of
        /// updated objects, only errorUniqueID.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbDesktopGroupMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId)
        {
            // Order here is snapinVersion, metadataName, uniqueIDs, loggingId; both metadataName
            // and uniqueIDs are passed exactly as received.
            return base.Channel.RemoveChbDesktopGroupMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        /// <summary>
        /// By-name form of the metadata removal. It has two string parameters, metadataname for the
        /// entry and name for the group, placed side by side, so swapping them compiles cleanly and
        /// silently changes which is which.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbDesktopGroupMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId)
        {
            // Forwards metadataname before name, following the interface order, and returns the
            // service's ReturnRecord.
            return base.Channel.RemoveChbDesktopGroupMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }

        /// <summary>
        /// Asks the service about a batch of candidate group names and receives a bool array back
        /// through availability. This is the only call here with neither loggingId nor
        /// errorUniqueID. The wrapper does not compare the length of the returned array with names,
        /// so any pairing of results to inputs relies on what the service sends.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord TestChbDesktopGroupNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names)
        {
            // Single pass-through; availability is assigned by the channel call, and if that call
            // throws the caller gets neither it nor a ReturnRecord.
            return base.Channel.TestChbDesktopGroupNameAvailable(out availability, snapinVersion, names);
        }

        /// <summary>
        /// Updates webhook objects picked by unique ID using one set/value pair, setAddress and
        /// valueAddress, and returns the affected objects as a DesktopGroupWebhook array rather
        /// than DesktopGroup. The pair follows the same pattern as the large group update, with the
        /// flag immediately before its value.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbDesktopGroupWebhookByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.DesktopGroupWebhook[] sdkObjects, System.Version snapinVersion, bool setAddress, string valueAddress, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            // Forwards setAddress, valueAddress, uniqueIDs, isSilent and loggingId in that order;
            // isSilent is passed through with no effect here.
            return base.Channel.SetChbDesktopGroupWebhookByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAddress, valueAddress, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Creates a webhook from parallel propertyName and propertyValue arrays, in the same
        /// loosely typed form as the desktop group creation: names are strings, values are object,
        /// and neither is checked before sending.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord NewChbDesktopGroupWebhook(out Obrotro.Broker.Admin.SDK.DesktopGroupWebhook sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId)
        {
            // Single DesktopGroupWebhook out, set by the channel call and returned to the caller
            // without inspection.
            return base.Channel.NewChbDesktopGroupWebhook(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        /// <summary>
        /// Removes webhook relationships by unique ID, with the same relationship name, related
        /// object reference and parallel parameter arrays as the group removal, but without a force
        /// flag, so there is no forced variant at this level.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbDesktopGroupWebhookByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId)
        {
            // Last pass-through in this class; like every method above it returns the channel's
            // ReturnRecord directly and adds no retry, check or logging of its own.
            return base.Channel.RemoveChbDesktopGroupWebhookByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
    }
}
