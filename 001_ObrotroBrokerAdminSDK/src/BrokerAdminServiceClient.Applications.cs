/*
 * Forwards broker administration calls for application entitlement policy rules, applications,
 * application groups, application instance metadata and assignment policy rules to a WCF service
 * proxy. Each method passes its arguments unchanged and in the same order to the matching
 * operation on the channel that ClientBase builds for IBrokerAdminService. It then returns that
 * operation's ReturnRecord along with the out values the channel assigns. No method here keeps
 * state, validates input or catches exceptions, so every rule about what an argument means is
 * enforced by the service. The only state the methods share is the ClientBase channel.
 */
namespace Obrotro.Broker.Admin.SDK
{
    public partial class BrokerAdminServiceClient : System.ServiceModel.ClientBase<Obrotro.Broker.Admin.SDK.IBrokerAdminService>, IBrokerAdminService
    {
        /// <summary>
        /// Takes thirteen set/value pairs, one per editable property, then origName. Because
        /// origName is separate from valueName, the rule being looked up and a new Name value
        /// travel independently. Every pair is sent whatever its flag. For example, to change only
        /// Description a caller passes setDescription true with valueDescription and leaves the
        /// other twelve flags false. What the service does with the unflagged values is not decided
        /// here.
        /// </summary>
        public ReturnRecord SetChbAppEntitlementPolicyRuleByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AppEntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueIncludedUsers, bool setLeasingBehavior, Obrotro.Broker.Admin.SDK.LeasingBehavior valueLeasingBehavior, bool setName, string valueName, bool setRemoveExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveIncludedUsers, bool setSessionReconnection, Obrotro.Broker.Admin.SDK.SessionReconnection valueSessionReconnection, string origName, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            // base.Channel is typed as IBrokerAdminService, so this call goes to the service proxy
            // and not back into this method; calling the same method on this instance instead
            // would recurse without end. Many neighbouring parameters share type bool, so swapping
            // setEnabled and valueEnabled here would still compile but send the wrong values.
            return base.Channel.SetChbAppEntitlementPolicyRuleByName(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setLeasingBehavior, valueLeasingBehavior, setName, valueName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setSessionReconnection, valueSessionReconnection, origName, isSilent, loggingId);
        }

        /// <summary>
        /// Matches the by-name variant except that the targets are chosen by the uniqueIDs array
        /// instead of origName. The same thirteen pairs are forwarded in the same order. A null or
        /// empty uniqueIDs array is passed through as it is.
        /// </summary>
        public ReturnRecord SetChbAppEntitlementPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AppEntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueIncludedUsers, bool setLeasingBehavior, Obrotro.Broker.Admin.SDK.LeasingBehavior valueLeasingBehavior, bool setName, string valueName, bool setRemoveExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveIncludedUsers, bool setSessionReconnection, Obrotro.Broker.Admin.SDK.SessionReconnection valueSessionReconnection, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            // errorUniqueID and sdkObjects are assigned only by this channel call. If WCF throws
            // here, as it does on communication failures and service faults, the method leaves
            // through the exception and the caller never receives them.
            return base.Channel.SetChbAppEntitlementPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setLeasingBehavior, valueLeasingBehavior, setName, valueName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setSessionReconnection, valueSessionReconnection, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Creation uses two parallel arrays instead of flag/value pairs: propertyName[i] names the
        /// property whose value is propertyValue[i]. The client does not compare the array lengths
        /// or check the names, so any mismatch reaches the service unchanged. The one created
        /// object comes back through sdkObject.
        /// </summary>
        public ReturnRecord NewChbAppEntitlementPolicyRule(out Obrotro.Broker.Admin.SDK.AppEntitlementPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.NewChbAppEntitlementPolicyRule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        /// <summary>
        /// Remove calls share one shape: relationshipName and relatedObject, then the target as a
        /// name or as uniqueIDs, then parallel parameterNames and parameterValues arrays. Unlike
        /// the application and application group removes, the policy rule removes take no force
        /// argument.
        /// </summary>
        public ReturnRecord RemoveChbAppEntitlementPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbAppEntitlementPolicyRuleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Same arguments as the by-name remove, with uniqueIDs in place of name, so several rules
        /// can be addressed in one call.
        /// </summary>
        public ReturnRecord RemoveChbAppEntitlementPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbAppEntitlementPolicyRuleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Checks a batch of names in a single round trip. This call carries no loggingId and no
        /// errorUniqueID, so the ReturnRecord is its only error report. The client does not check
        /// that availability comes back with the same length as names.
        /// </summary>
        public ReturnRecord TestChbAppEntitlementPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names)
        {
            return base.Channel.TestChbAppEntitlementPolicyRuleNameAvailable(out availability, snapinVersion, names);
        }

        /// <summary>
        /// Carries 27 set/value pairs, the widest signature in this file. valueHomeZoneUid and
        /// valueIconUid are nullable, so a caller can send a true flag together with a null value.
        /// Here too, origName selects the application while valueName carries any new name.
        /// </summary>
        public ReturnRecord SetChbApplicationByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Application[] sdkObjects, System.Version snapinVersion, bool setBrowserName, string valueBrowserName, bool setClientFolder, string valueClientFolder, bool setCommandLineArguments, string valueCommandLineArguments, bool setCommandLineExecutable, string valueCommandLineExecutable, bool setCpuPriorityLevel, Obrotro.Broker.Admin.SDK.CpuPriorityLevel valueCpuPriorityLevel, bool setDescription, string valueDescription, bool setDoNotEnumerate, bool valueDoNotEnumerate, bool setEnabled, bool valueEnabled, bool setHomeZoneOnly, bool valueHomeZoneOnly, bool setHomeZoneUid, System.Nullable<System.Guid> valueHomeZoneUid, bool setIconFromClient, bool valueIconFromClient, bool setIconUid, System.Nullable<int> valueIconUid, bool setIgnoreUserHomeZone, bool valueIgnoreUserHomeZone, bool setLocalLaunchDisabled, bool valueLocalLaunchDisabled, bool setMaxPerMachineInstances, int valueMaxPerMachineInstances, bool setMaxPerUserInstances, int valueMaxPerUserInstances, bool setMaxTotalInstances, int valueMaxTotalInstances, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setSecureCmdLineArgumentsEnabled, bool valueSecureCmdLineArgumentsEnabled, bool setShortcutAddedToDesktop, bool valueShortcutAddedToDesktop, bool setShortcutAddedToStartMenu, bool valueShortcutAddedToStartMenu, bool setStartMenuFolder, string valueStartMenuFolder, bool setUserFilterEnabled, bool valueUserFilterEnabled, bool setVisible, bool valueVisible, bool setWaitForPrinterCreation, bool valueWaitForPrinterCreation, bool setWorkingDirectory, string valueWorkingDirectory, string origName, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            // With sixty positional arguments, a transposition is easy to miss.
            // valueMaxPerMachineInstances, valueMaxPerUserInstances and valueMaxTotalInstances are
            // all int, and most other slots are bool or string, so a swap compiles. After any
            // edit, check this forward against the declaration pair by pair.
            return base.Channel.SetChbApplicationByName(out errorUniqueID, out sdkObjects, snapinVersion, setBrowserName, valueBrowserName, setClientFolder, valueClientFolder, setCommandLineArguments, valueCommandLineArguments, setCommandLineExecutable, valueCommandLineExecutable, setCpuPriorityLevel, valueCpuPriorityLevel, setDescription, valueDescription, setDoNotEnumerate, valueDoNotEnumerate, setEnabled, valueEnabled, setHomeZoneOnly, valueHomeZoneOnly, setHomeZoneUid, valueHomeZoneUid, setIconFromClient, valueIconFromClient, setIconUid, valueIconUid, setIgnoreUserHomeZone, valueIgnoreUserHomeZone, setLocalLaunchDisabled, valueLocalLaunchDisabled, setMaxPerMachineInstances, valueMaxPerMachineInstances, setMaxPerUserInstances, valueMaxPerUserInstances, setMaxTotalInstances, valueMaxTotalInstances, setName, valueName, setPublishedName, valuePublishedName, setSecureCmdLineArgumentsEnabled, valueSecureCmdLineArgumentsEnabled, setShortcutAddedToDesktop, valueShortcutAddedToDesktop, setShortcutAddedToStartMenu, valueShortcutAddedToStartMenu, setStartMenuFolder, valueStartMenuFolder, setUserFilterEnabled, valueUserFilterEnabled, setVisible, valueVisible, setWaitForPrinterCreation, valueWaitForPrinterCreation, setWorkingDirectory, valueWorkingDirectory, origName, isSilent, loggingId);
        }

        /// <summary>
        /// Same 27 pairs as the by-name form, ending with uniqueIDs instead of origName. Both
        /// methods implement IBrokerAdminService, so adding a property means changing both
        /// signatures, both forwards and the interface together, or the class stops compiling.
        /// </summary>
        public ReturnRecord SetChbApplicationByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Application[] sdkObjects, System.Version snapinVersion, bool setBrowserName, string valueBrowserName, bool setClientFolder, string valueClientFolder, bool setCommandLineArguments, string valueCommandLineArguments, bool setCommandLineExecutable, string valueCommandLineExecutable, bool setCpuPriorityLevel, Obrotro.Broker.Admin.SDK.CpuPriorityLevel valueCpuPriorityLevel, bool setDescription, string valueDescription, bool setDoNotEnumerate, bool valueDoNotEnumerate, bool setEnabled, bool valueEnabled, bool setHomeZoneOnly, bool valueHomeZoneOnly, bool setHomeZoneUid, System.Nullable<System.Guid> valueHomeZoneUid, bool setIconFromClient, bool valueIconFromClient, bool setIconUid, System.Nullable<int> valueIconUid, bool setIgnoreUserHomeZone, bool valueIgnoreUserHomeZone, bool setLocalLaunchDisabled, bool valueLocalLaunchDisabled, bool setMaxPerMachineInstances, int valueMaxPerMachineInstances, bool setMaxPerUserInstances, int valueMaxPerUserInstances, bool setMaxTotalInstances, int valueMaxTotalInstances, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setSecureCmdLineArgumentsEnabled, bool valueSecureCmdLineArgumentsEnabled, bool setShortcutAddedToDesktop, bool valueShortcutAddedToDesktop, bool setShortcutAddedToStartMenu, bool valueShortcutAddedToStartMenu, bool setStartMenuFolder, string valueStartMenuFolder, bool setUserFilterEnabled, bool valueUserFilterEnabled, bool setVisible, bool valueVisible, bool setWaitForPrinterCreation, bool valueWaitForPrinterCreation, bool setWorkingDirectory, string valueWorkingDirectory, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            // The argument order must match the interface declaration exactly, because the channel
            // call is bound by position and not by name.
            return base.Channel.SetChbApplicationByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setBrowserName, valueBrowserName, setClientFolder, valueClientFolder, setCommandLineArguments, valueCommandLineArguments, setCommandLineExecutable, valueCommandLineExecutable, setCpuPriorityLevel, valueCpuPriorityLevel, setDescription, valueDescription, setDoNotEnumerate, valueDoNotEnumerate, setEnabled, valueEnabled, setHomeZoneOnly, valueHomeZoneOnly, setHomeZoneUid, valueHomeZoneUid, setIconFromClient, valueIconFromClient, setIconUid, valueIconUid, setIgnoreUserHomeZone, valueIgnoreUserHomeZone, setLocalLaunchDisabled, valueLocalLaunchDisabled, setMaxPerMachineInstances, valueMaxPerMachineInstances, setMaxPerUserInstances, valueMaxPerUserInstances, setMaxTotalInstances, valueMaxTotalInstances, setName, valueName, setPublishedName, valuePublishedName, setSecureCmdLineArgumentsEnabled, valueSecureCmdLineArgumentsEnabled, setShortcutAddedToDesktop, valueShortcutAddedToDesktop, setShortcutAddedToStartMenu, valueShortcutAddedToStartMenu, setStartMenuFolder, valueStartMenuFolder, setUserFilterEnabled, valueUserFilterEnabled, setVisible, valueVisible, setWaitForPrinterCreation, valueWaitForPrinterCreation, setWorkingDirectory, valueWorkingDirectory, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Creates one application from the parallel propertyName and propertyValue arrays. The
        /// values are object, so a value of the wrong type for its property compiles and is sent as
        /// it is.
        /// </summary>
        public ReturnRecord NewChbApplication(out Obrotro.Broker.Admin.SDK.Application sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.NewChbApplication(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        /// <summary>
        /// Batch creation takes one dictionary of property name to value for each new application
        /// instead of parallel arrays, and returns the created applications as an array in
        /// sdkObjects. ignoredAlwaysPassNull is forwarded like every other argument; this client
        /// neither reads it nor replaces it.
        /// </summary>
        public ReturnRecord NewChbApplications(out Obrotro.Broker.Admin.SDK.Application[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, object>[] properties, System.Nullable<System.Guid> loggingId, object ignoredAlwaysPassNull)
        {
            // A null properties array or a null dictionary inside it is not caught here and
            // reaches the channel as it is.
            return base.Channel.NewChbApplications(out sdkObjects, snapinVersion, properties, loggingId, ignoredAlwaysPassNull);
        }

        /// <summary>
        /// Add calls take the same relationshipName, relatedObject, target and parallel parameter
        /// arrays as the remove calls; they differ only in the operation invoked and in having no
        /// force flag.
        /// </summary>
        public ReturnRecord AddChbApplicationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.AddChbApplicationByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// The uniqueIDs form of the add. The uniqueIDs, parameterNames and parameterValues arrays
        /// are forwarded without any check on their contents or lengths.
        /// </summary>
        public ReturnRecord AddChbApplicationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.AddChbApplicationByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Adds a force flag between parameterValues and loggingId. It is forwarded unchanged, and
        /// its effect is decided by the service.
        /// </summary>
        public ReturnRecord RemoveChbApplicationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbApplicationByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, force, loggingId);
        }

        /// <summary>
        /// Same as the by-name remove with force, except that the targets come from uniqueIDs.
        /// </summary>
        public ReturnRecord RemoveChbApplicationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbApplicationByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, force, loggingId);
        }

        /// <summary>
        /// Metadata updates send a whole map of key to value in one call instead of set/value
        /// pairs, so only the keys present in metadataMap are sent. The updated applications come
        /// back through sdkObjects.
        /// </summary>
        public ReturnRecord SetChbApplicationMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Application[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetChbApplicationMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Takes a single name string where the uniqueIDs variant takes an array, so one call by
        /// name addresses one name.
        /// </summary>
        public ReturnRecord SetChbApplicationMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Application[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetChbApplicationMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }

        /// <summary>
        /// Removes one metadata key per call and returns no objects, only errorUniqueID and the
        /// ReturnRecord.
        /// </summary>
        public ReturnRecord RemoveChbApplicationMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbApplicationMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        /// <summary>
        /// metadataname and name are adjacent string parameters, so swapping them in the forward
        /// would still compile; keep metadataname first, as in the declaration.
        /// </summary>
        public ReturnRecord RemoveChbApplicationMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbApplicationMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }

        /// <summary>
        /// Same shape as the policy rule name test. names is forwarded as given, including a null
        /// or empty array.
        /// </summary>
        public ReturnRecord TestChbApplicationNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names)
        {
            return base.Channel.TestChbApplicationNameAvailable(out availability, snapinVersion, names);
        }

        /// <summary>
        /// Seven set/value pairs, all of type string or bool, so nearly every value slot accepts
        /// its neighbour's type. For example, valueName and valueRestrictToTag are both strings.
        /// </summary>
        public ReturnRecord SetChbApplicationGroupByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.ApplicationGroup[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setName, string valueName, bool setRestrictToTag, string valueRestrictToTag, bool setSessionSharingEnabled, bool valueSessionSharingEnabled, bool setSingleAppPerSession, bool valueSingleAppPerSession, bool setUserFilterEnabled, bool valueUserFilterEnabled, string origName, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            // The forward repeats the seven pairs in declaration order and then adds origName,
            // isSilent and loggingId; the sdkObjects out array is filled by this call.
            return base.Channel.SetChbApplicationGroupByName(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setEnabled, valueEnabled, setName, valueName, setRestrictToTag, valueRestrictToTag, setSessionSharingEnabled, valueSessionSharingEnabled, setSingleAppPerSession, valueSingleAppPerSession, setUserFilterEnabled, valueUserFilterEnabled, origName, isSilent, loggingId);
        }

        /// <summary>
        /// The uniqueIDs form of the group update. It keeps the same seven pairs, so a change to
        /// one signature needs the same change in the other.
        /// </summary>
        public ReturnRecord SetChbApplicationGroupByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.ApplicationGroup[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setName, string valueName, bool setRestrictToTag, string valueRestrictToTag, bool setSessionSharingEnabled, bool valueSessionSharingEnabled, bool setSingleAppPerSession, bool valueSingleAppPerSession, bool setUserFilterEnabled, bool valueUserFilterEnabled, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetChbApplicationGroupByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setEnabled, valueEnabled, setName, valueName, setRestrictToTag, valueRestrictToTag, setSessionSharingEnabled, valueSessionSharingEnabled, setSingleAppPerSession, valueSingleAppPerSession, setUserFilterEnabled, valueUserFilterEnabled, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Creates one application group from parallel name and value arrays, following the same
        /// pattern as the other single-object creates.
        /// </summary>
        public ReturnRecord NewChbApplicationGroup(out Obrotro.Broker.Admin.SDK.ApplicationGroup sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.NewChbApplicationGroup(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        /// <summary>
        /// Group add by name, with the same relationship and parameter-array arguments as the
        /// application add.
        /// </summary>
        public ReturnRecord AddChbApplicationGroupByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.AddChbApplicationGroupByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// The uniqueIDs form of the group add; the arguments are forwarded unchanged.
        /// </summary>
        public ReturnRecord AddChbApplicationGroupByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.AddChbApplicationGroupByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Like the application remove, the group remove takes force just before loggingId, and the
        /// flag is passed straight through.
        /// </summary>
        public ReturnRecord RemoveChbApplicationGroupByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbApplicationGroupByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, force, loggingId);
        }

        /// <summary>
        /// The uniqueIDs form of the group remove; force and the parameter arrays keep their
        /// positions.
        /// </summary>
        public ReturnRecord RemoveChbApplicationGroupByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbApplicationGroupByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, force, loggingId);
        }

        /// <summary>
        /// Group metadata updates follow the application pattern: one map per call, with the
        /// updated groups returned in sdkObjects.
        /// </summary>
        public ReturnRecord SetChbApplicationGroupMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.ApplicationGroup[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetChbApplicationGroupMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Addresses the group by one name string and returns any updated groups through the same
        /// out array.
        /// </summary>
        public ReturnRecord SetChbApplicationGroupMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.ApplicationGroup[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetChbApplicationGroupMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }

        /// <summary>
        /// Removes one metadata key from every group listed in uniqueIDs.
        /// </summary>
        public ReturnRecord RemoveChbApplicationGroupMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbApplicationGroupMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        /// <summary>
        /// As with application metadata, metadataname comes before name, and both are strings.
        /// </summary>
        public ReturnRecord RemoveChbApplicationGroupMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbApplicationGroupMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }

        /// <summary>
        /// Group name test; availability is whatever array the service returns for names.
        /// </summary>
        public ReturnRecord TestChbApplicationGroupNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names)
        {
            return base.Channel.TestChbApplicationGroupNameAvailable(out availability, snapinVersion, names);
        }

        /// <summary>
        /// Application instances are the only objects here addressed by long IDs, and errorUniqueID
        /// is long to match. There is no by-name variant for them in this client. An int[] does not
        /// convert implicitly to long[], so callers must build a long[].
        /// </summary>
        public ReturnRecord SetChbApplicationInstanceMetadataByUniqueId(out long errorUniqueID, out Obrotro.Broker.Admin.SDK.ApplicationInstance[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            // Forwards the long IDs and the metadata map unchanged; no narrowing to int happens on
            // the client side.
            return base.Channel.SetChbApplicationInstanceMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Removes one metadata key from the listed instances, using long IDs and a long
        /// errorUniqueID like the update above.
        /// </summary>
        public ReturnRecord RemoveChbApplicationInstanceMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbApplicationInstanceMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        /// <summary>
        /// Sixteen set/value pairs. Add/RemoveIncludedUsers and Add/RemoveExcludedUsers sit beside
        /// IncludedUsers and ExcludedUsers, so a caller can send a full list and incremental lists
        /// in the same call. How the service combines them when several of those flags are true is
        /// not decided here.
        /// </summary>
        public ReturnRecord SetChbAssignmentPolicyRuleByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<Obrotro.Broker.Admin.SDK.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueIncludedUsers, bool setMaxDesktops, int valueMaxDesktops, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            // valueColorDepth and valueSecureIcaRequired are nullable and are forwarded as they
            // are, so a null is sent as null and not replaced with a default.
            return base.Channel.SetChbAssignmentPolicyRuleByName(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIconUid, valueIconUid, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setMaxDesktops, valueMaxDesktops, setName, valueName, setPublishedName, valuePublishedName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setSecureIcaRequired, valueSecureIcaRequired, origName, isSilent, loggingId);
        }

        /// <summary>
        /// The uniqueIDs form of the assignment rule update, with the same sixteen pairs in the
        /// same order.
        /// </summary>
        public ReturnRecord SetChbAssignmentPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<Obrotro.Broker.Admin.SDK.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueIncludedUsers, bool setMaxDesktops, int valueMaxDesktops, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetChbAssignmentPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIconUid, valueIconUid, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setMaxDesktops, valueMaxDesktops, setName, valueName, setPublishedName, valuePublishedName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setSecureIcaRequired, valueSecureIcaRequired, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Creates one assignment policy rule from parallel property arrays and returns it through
        /// sdkObject.
        /// </summary>
        public ReturnRecord NewChbAssignmentPolicyRule(out Obrotro.Broker.Admin.SDK.AssignmentPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.NewChbAssignmentPolicyRule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        /// <summary>
        /// Like the entitlement rule removes, the assignment rule removes take no force argument.
        /// </summary>
        public ReturnRecord RemoveChbAssignmentPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbAssignmentPolicyRuleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// The uniqueIDs form of the rule remove; relationshipName and relatedObject are forwarded
        /// even when they are null.
        /// </summary>
        public ReturnRecord RemoveChbAssignmentPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbAssignmentPolicyRuleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Updates metadata on the listed assignment rules from one map and returns the updated
        /// rules.
        /// </summary>
        public ReturnRecord SetChbAssignmentPolicyRuleMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetChbAssignmentPolicyRuleMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Addresses one rule by name; the result array comes back through sdkObjects as in the
        /// uniqueIDs form.
        /// </summary>
        public ReturnRecord SetChbAssignmentPolicyRuleMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetChbAssignmentPolicyRuleMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }

        /// <summary>
        /// Removes one metadata key from the assignment rules listed in uniqueIDs.
        /// </summary>
        public ReturnRecord RemoveChbAssignmentPolicyRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveChbAssignmentPolicyRuleMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        /// <summary>
        /// The by-name metadata removal for assignment rules, with metadataname before name.
        /// </summary>
        public ReturnRecord RemoveChbAssignmentPolicyRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId)
        {
            // Like every method in this class, this returns the channel's ReturnRecord without
            // inspecting it, so callers must check it themselves for service-reported errors.
            return base.Channel.RemoveChbAssignmentPolicyRuleMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
    }
}
