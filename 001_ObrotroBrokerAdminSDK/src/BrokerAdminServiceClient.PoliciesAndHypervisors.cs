/*
 * Exposes broker admin operations as methods of a WCF client built on ClientBase. They cover
 * entitlement policy rules, group policy filters, policies, policy sets and settings, hosting
 * power actions, hypervisor alerts and connections, icons and leases. Every method passes its
 * arguments, in the same order, to the operation of the same name on base.Channel, and returns
 * that operation's ReturnRecord. The out parameters are filled by that same call. No state is kept
 * beyond what ClientBase holds and nothing is caught, so communication and fault exceptions from
 * the channel reach the caller unchanged.
 */
namespace Obrotro.Broker.Admin.SDK {
    using System;
    
    
    public partial class BrokerAdminServiceClient : System.ServiceModel.ClientBase<IBrokerAdminService>, IBrokerAdminService {
        
        /// <summary>
        /// Updates entitlement policy rules found by origName. Each property travels as a bool flag
        /// followed by its value, so callers pass a flag and value for every property even when
        /// they change only one. The nullable value types (ColorDepth, icon uid, secure ICA) allow
        /// null to be sent as a value. The separate Add/Remove included and excluded user lists sit
        /// beside the full ExcludedUsers and IncludedUsers lists, all typed as
        /// SdkObjectReference[]. errorUniqueID and sdkObjects are whatever the channel call
        /// assigns.
        /// </summary>
        public ReturnRecord SetChbEntitlementPolicyRuleByName(out int errorUniqueID, out EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setLeasingBehavior, LeasingBehavior valueLeasingBehavior, bool setMaxPerEntitlementInstances, int valueMaxPerEntitlementInstances, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, bool setRestrictToTag, string valueRestrictToTag, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, bool setSessionReconnection, SessionReconnection valueSessionReconnection, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            // The forwarded list must match the interface order exactly. Many neighbouring
            // parameters share a type (bool, SdkObjectReference[], string), so swapping two
            // flag/value pairs still compiles but sends values to the wrong properties on the
            // service side.
            return base.Channel.SetChbEntitlementPolicyRuleByName(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIconUid, valueIconUid, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setLeasingBehavior, valueLeasingBehavior, setMaxPerEntitlementInstances, valueMaxPerEntitlementInstances, setName, valueName, setPublishedName, valuePublishedName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setRestrictToTag, valueRestrictToTag, setSecureIcaRequired, valueSecureIcaRequired, setSessionReconnection, valueSessionReconnection, origName, isSilent, loggingId);
        }
        
        /// <summary>
        /// Same flag/value parameter list as the by-name update, but the final selector is an int[]
        /// of unique IDs instead of origName. Any property added to one of these two methods has to
        /// be added to the other, and to both Channel calls, in the same position.
        /// </summary>
        public ReturnRecord SetChbEntitlementPolicyRuleByUniqueId(out int errorUniqueID, out EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setLeasingBehavior, LeasingBehavior valueLeasingBehavior, bool setMaxPerEntitlementInstances, int valueMaxPerEntitlementInstances, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, bool setRestrictToTag, string valueRestrictToTag, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, bool setSessionReconnection, SessionReconnection valueSessionReconnection, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbEntitlementPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIconUid, valueIconUid, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setLeasingBehavior, valueLeasingBehavior, setMaxPerEntitlementInstances, valueMaxPerEntitlementInstances, setName, valueName, setPublishedName, valuePublishedName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setRestrictToTag, valueRestrictToTag, setSecureIcaRequired, valueSecureIcaRequired, setSessionReconnection, valueSessionReconnection, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// New objects are described by two parallel arrays: propertyName[i] is paired with
        /// propertyValue[i]. This method neither checks that the arrays have equal length nor
        /// checks the value types; both arrays go to the channel exactly as given, and the created
        /// object comes back through sdkObject.
        /// </summary>
        public ReturnRecord NewChbEntitlementPolicyRule(out EntitlementPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbEntitlementPolicyRule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        /// <summary>
        /// Removes by name. relationshipName and relatedObject are forwarded together with a second
        /// parallel pair, parameterNames and parameterValues, whose index pairing is again left to
        /// the caller. The int errorUniqueID matches the int unique IDs used for entitlement policy
        /// rules throughout this class.
        /// </summary>
        public ReturnRecord RemoveChbEntitlementPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbEntitlementPolicyRuleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Same as the by-name removal, but selects rules through an int[] of unique IDs. An empty
        /// or null array is forwarded as is, and what the service does with it is decided there.
        /// </summary>
        public ReturnRecord RemoveChbEntitlementPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbEntitlementPolicyRuleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Sends the whole metadataMap dictionary for the listed rule IDs and returns the affected
        /// objects through sdkObjects. No merging with existing metadata and no key validation
        /// happen on this side.
        /// </summary>
        public ReturnRecord SetChbEntitlementPolicyRuleMetadataByUniqueId(out int errorUniqueID, out EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbEntitlementPolicyRuleMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// Name-addressed counterpart of the metadata update. It takes a single name string,
        /// whereas the property update uses origName, so the two name parameters are not
        /// interchangeable in position.
        /// </summary>
        public ReturnRecord SetChbEntitlementPolicyRuleMetadataByName(out int errorUniqueID, out EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbEntitlementPolicyRuleMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        /// <summary>
        /// Removes one metadata entry, named by metadataName, from every rule in uniqueIDs. Unlike
        /// the update methods, it has no isSilent flag and no sdkObjects output.
        /// </summary>
        public ReturnRecord RemoveChbEntitlementPolicyRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbEntitlementPolicyRuleMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        /// <summary>
        /// The metadata key parameter is spelled metadataname here, in lower case, unlike the by-ID
        /// variant. Only the position matters to the channel call, so the key goes first and the
        /// rule name second.
        /// </summary>
        public ReturnRecord RemoveChbEntitlementPolicyRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbEntitlementPolicyRuleMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        /// <summary>
        /// Unlike the other members, this call carries no loggingId and no errorUniqueID. It only
        /// fills availability from the channel and returns the ReturnRecord.
        /// </summary>
        public ReturnRecord TestChbEntitlementPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbEntitlementPolicyRuleNameAvailable(out availability, snapinVersion, names);
        }
        
        /// <summary>
        /// Group policy filters are addressed by Guid, so both errorUniqueID and uniqueIDs use Guid
        /// rather than int. Only three properties can be set here: FilterData, IsAllowed and
        /// IsEnabled, each as a flag/value pair.
        /// </summary>
        public ReturnRecord SetChbGpoFilterByUniqueId(out System.Guid errorUniqueID, out GpoFilter[] sdkObjects, System.Version snapinVersion, bool setFilterData, string valueFilterData, bool setIsAllowed, bool valueIsAllowed, bool setIsEnabled, bool valueIsEnabled, System.Guid[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbGpoFilterByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setFilterData, valueFilterData, setIsAllowed, valueIsAllowed, setIsEnabled, valueIsEnabled, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// Creates a group policy filter from parallel propertyName/propertyValue arrays. The new
        /// GpoFilter is returned through sdkObject, not as an array.
        /// </summary>
        public ReturnRecord NewChbGpoFilter(out GpoFilter sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbGpoFilter(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        /// <summary>
        /// Filters can be removed only by Guid unique ID. This class has no name-based removal or
        /// update for them.
        /// </summary>
        public ReturnRecord RemoveChbGpoFilterByUniqueId(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, System.Guid[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbGpoFilterByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Updates group policy policies found by origName, covering Description, IsEnabled and
        /// Name. Setting Name while also addressing by origName is passed through without any local
        /// check for a clash.
        /// </summary>
        public ReturnRecord SetChbGpoPolicyByName(out System.Guid errorUniqueID, out GpoPolicy[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setIsEnabled, bool valueIsEnabled, bool setName, string valueName, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbGpoPolicyByName(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setIsEnabled, valueIsEnabled, setName, valueName, origName, isSilent, loggingId);
        }
        
        /// <summary>
        /// Guid-addressed version of the policy update. It uses the same three flag/value pairs in
        /// the same order, ending with the Guid[] selector.
        /// </summary>
        public ReturnRecord SetChbGpoPolicyByUniqueId(out System.Guid errorUniqueID, out GpoPolicy[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setIsEnabled, bool valueIsEnabled, bool setName, string valueName, System.Guid[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbGpoPolicyByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setIsEnabled, valueIsEnabled, setName, valueName, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// Creates a group policy policy through the shared parallel-array pattern for new objects.
        /// Pairing and types are left to the service.
        /// </summary>
        public ReturnRecord NewChbGpoPolicy(out GpoPolicy sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbGpoPolicy(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        /// <summary>
        /// Removes group policy policies by name. errorUniqueID is a Guid here, unlike the int used
        /// for entitlement rules, because this object family is keyed by Guid.
        /// </summary>
        public ReturnRecord RemoveChbGpoPolicyByName(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbGpoPolicyByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Guid-array removal of policies, with the same relationship and parameter arrays as the
        /// name-based call.
        /// </summary>
        public ReturnRecord RemoveChbGpoPolicyByUniqueId(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, System.Guid[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbGpoPolicyByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Policy sets expose only Description and Name for update. Like policies, they use Guid
        /// for errorUniqueID.
        /// </summary>
        public ReturnRecord SetChbGpoPolicySetByName(out System.Guid errorUniqueID, out GpoPolicySet[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbGpoPolicySetByName(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setName, valueName, origName, isSilent, loggingId);
        }
        
        /// <summary>
        /// Updates policy sets selected by a Guid[] of unique IDs. Otherwise it matches the by-name
        /// call argument for argument.
        /// </summary>
        public ReturnRecord SetChbGpoPolicySetByUniqueId(out System.Guid errorUniqueID, out GpoPolicySet[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, System.Guid[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbGpoPolicySetByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setName, valueName, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// Creates a policy set from parallel property arrays and returns it through sdkObject.
        /// </summary>
        public ReturnRecord NewChbGpoPolicySet(out GpoPolicySet sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbGpoPolicySet(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        /// <summary>
        /// Removes policy sets found by name. The relationship arguments and parameter arrays are
        /// forwarded unchanged.
        /// </summary>
        public ReturnRecord RemoveChbGpoPolicySetByName(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbGpoPolicySetByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Removes policy sets chosen by Guid unique IDs. It shares its shape with the other
        /// Guid-keyed removals in this class.
        /// </summary>
        public ReturnRecord RemoveChbGpoPolicySetByUniqueId(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, System.Guid[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbGpoPolicySetByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Updates group policy settings found by origName. It carries two flag/value pairs:
        /// SettingValue as a string and UseDefault as a bool. The channel receives both pairs
        /// together, so whether a setting ends up with a value or with its default depends on what
        /// the service does with them.
        /// </summary>
        public ReturnRecord SetChbGpoSettingByName(out System.Guid errorUniqueID, out GpoSetting[] sdkObjects, System.Version snapinVersion, bool setSettingValue, string valueSettingValue, bool setUseDefault, bool valueUseDefault, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbGpoSettingByName(out errorUniqueID, out sdkObjects, snapinVersion, setSettingValue, valueSettingValue, setUseDefault, valueUseDefault, origName, isSilent, loggingId);
        }
        
        /// <summary>
        /// Guid-addressed form of the setting update. It keeps the same SettingValue and UseDefault
        /// pair order.
        /// </summary>
        public ReturnRecord SetChbGpoSettingByUniqueId(out System.Guid errorUniqueID, out GpoSetting[] sdkObjects, System.Version snapinVersion, bool setSettingValue, string valueSettingValue, bool setUseDefault, bool valueUseDefault, System.Guid[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbGpoSettingByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setSettingValue, valueSettingValue, setUseDefault, valueUseDefault, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// Creates a group policy setting through the parallel-array pattern. No defaults are
        /// filled in on this side.
        /// </summary>
        public ReturnRecord NewChbGpoSetting(out GpoSetting sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbGpoSetting(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        /// <summary>
        /// Removes settings by name, with the relationship and parameter arrays passed straight
        /// through.
        /// </summary>
        public ReturnRecord RemoveChbGpoSettingByName(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbGpoSettingByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Removes settings by Guid unique IDs. It is the last of the Guid-keyed members; the
        /// hosting power action members that follow switch to long IDs.
        /// </summary>
        public ReturnRecord RemoveChbGpoSettingByUniqueId(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, System.Guid[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbGpoSettingByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Hosting power actions are keyed by long, so errorUniqueID is a long. ActualPriority, an
        /// int, is the only property this update can set.
        /// </summary>
        public ReturnRecord SetChbHostingPowerActionByName(out long errorUniqueID, out HostingPowerAction[] sdkObjects, System.Version snapinVersion, bool setActualPriority, int valueActualPriority, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHostingPowerActionByName(out errorUniqueID, out sdkObjects, snapinVersion, setActualPriority, valueActualPriority, origName, isSilent, loggingId);
        }
        
        /// <summary>
        /// Updates hosting power actions listed by long unique IDs. The single ActualPriority
        /// flag/value pair is the same as in the by-name call.
        /// </summary>
        public ReturnRecord SetChbHostingPowerActionByUniqueId(out long errorUniqueID, out HostingPowerAction[] sdkObjects, System.Version snapinVersion, bool setActualPriority, int valueActualPriority, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHostingPowerActionByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setActualPriority, valueActualPriority, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// Creates one hosting power action from parallel property arrays and returns it through
        /// sdkObject.
        /// </summary>
        public ReturnRecord NewChbHostingPowerAction(out HostingPowerAction sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbHostingPowerAction(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        /// <summary>
        /// Plural creation returns an array through sdkObjects and adds a machineNames array beside
        /// the property arrays. It also takes loggingId before a final parameter named
        /// ignoredAlwaysPassNull, and this method passes that parameter to the channel unchanged
        /// like every other argument.
        /// </summary>
        public ReturnRecord NewChbHostingPowerActions(out HostingPowerAction[] sdkObjects, System.Version snapinVersion, string[] propertyName, object[] propertyValue, string[] machineNames, System.Nullable<System.Guid> loggingId, object ignoredAlwaysPassNull) {
            return base.Channel.NewChbHostingPowerActions(out sdkObjects, snapinVersion, propertyName, propertyValue, machineNames, loggingId, ignoredAlwaysPassNull);
        }
        
        /// <summary>
        /// Removes hosting power actions by name. errorUniqueID comes back as a long, consistent
        /// with the long[] selector in the by-ID removal.
        /// </summary>
        public ReturnRecord RemoveChbHostingPowerActionByName(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHostingPowerActionByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Removes hosting power actions by long unique IDs, forwarding the relationship and
        /// parameter arrays unchanged.
        /// </summary>
        public ReturnRecord RemoveChbHostingPowerActionByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHostingPowerActionByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Sends a metadata dictionary for the listed long IDs and returns the affected power
        /// actions in sdkObjects.
        /// </summary>
        public ReturnRecord SetChbHostingPowerActionMetadataByUniqueId(out long errorUniqueID, out HostingPowerAction[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHostingPowerActionMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// Name-addressed metadata update for power actions. It takes a single name rather than an
        /// array.
        /// </summary>
        public ReturnRecord SetChbHostingPowerActionMetadataByName(out long errorUniqueID, out HostingPowerAction[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHostingPowerActionMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        /// <summary>
        /// Removes the metadata key metadataName from each listed power action. It has no isSilent
        /// flag and no returned objects.
        /// </summary>
        public ReturnRecord RemoveChbHostingPowerActionMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHostingPowerActionMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        /// <summary>
        /// Lower-case metadataname again, followed by the action name. Both are plain strings, so
        /// swapping them compiles without error.
        /// </summary>
        public ReturnRecord RemoveChbHostingPowerActionMetadataByName(out long errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHostingPowerActionMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        /// <summary>
        /// Hypervisor alerts appear here only through metadata operations keyed by long IDs. There
        /// are no create, update or removal members for the alerts themselves.
        /// </summary>
        public ReturnRecord SetChbHypervisorAlertMetadataByUniqueId(out long errorUniqueID, out HypervisorAlert[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHypervisorAlertMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// Removes one metadata key from the listed hypervisor alerts. No name-based form exists
        /// for alerts.
        /// </summary>
        public ReturnRecord RemoveChbHypervisorAlertMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHypervisorAlertMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        /// <summary>
        /// Hypervisor connections are keyed by int. PreferredController, a string, is the only
        /// property this update can set, and the connection is located by origName.
        /// </summary>
        public ReturnRecord SetChbHypervisorConnectionByName(out int errorUniqueID, out HypervisorConnection[] sdkObjects, System.Version snapinVersion, bool setPreferredController, string valuePreferredController, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHypervisorConnectionByName(out errorUniqueID, out sdkObjects, snapinVersion, setPreferredController, valuePreferredController, origName, isSilent, loggingId);
        }
        
        /// <summary>
        /// Updates hypervisor connections selected by int unique IDs, forwarding the same
        /// PreferredController flag/value pair.
        /// </summary>
        public ReturnRecord SetChbHypervisorConnectionByUniqueId(out int errorUniqueID, out HypervisorConnection[] sdkObjects, System.Version snapinVersion, bool setPreferredController, string valuePreferredController, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHypervisorConnectionByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setPreferredController, valuePreferredController, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// Creates a hypervisor connection from parallel property arrays and returns it through
        /// sdkObject.
        /// </summary>
        public ReturnRecord NewChbHypervisorConnection(out HypervisorConnection sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbHypervisorConnection(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        /// <summary>
        /// Removes hypervisor connections by name, with int errorUniqueID and pass-through
        /// relationship arguments.
        /// </summary>
        public ReturnRecord RemoveChbHypervisorConnectionByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHypervisorConnectionByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Removes hypervisor connections listed by int unique IDs.
        /// </summary>
        public ReturnRecord RemoveChbHypervisorConnectionByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHypervisorConnectionByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Applies a metadata dictionary to hypervisor connections chosen by int IDs and returns
        /// them in sdkObjects.
        /// </summary>
        public ReturnRecord SetChbHypervisorConnectionMetadataByUniqueId(out int errorUniqueID, out HypervisorConnection[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHypervisorConnectionMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// Name-addressed metadata update for a hypervisor connection. The dictionary is forwarded
        /// as given.
        /// </summary>
        public ReturnRecord SetChbHypervisorConnectionMetadataByName(out int errorUniqueID, out HypervisorConnection[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHypervisorConnectionMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        /// <summary>
        /// Removes one metadata key, metadataName, from each listed hypervisor connection.
        /// </summary>
        public ReturnRecord RemoveChbHypervisorConnectionMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHypervisorConnectionMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        /// <summary>
        /// Removes a metadata key from a connection found by name. The key comes first and the
        /// connection name second.
        /// </summary>
        public ReturnRecord RemoveChbHypervisorConnectionMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHypervisorConnectionMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        /// <summary>
        /// Icons have creation, removal and metadata members but no property update. They are
        /// addressed only by int unique ID, never by name.
        /// </summary>
        public ReturnRecord NewChbIcon(out Icon sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbIcon(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        /// <summary>
        /// Removes icons by int unique ID. It has the same relationship and parameter array shape
        /// as the other removals.
        /// </summary>
        public ReturnRecord RemoveChbIconByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbIconByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Sets metadata on icons listed by int IDs and returns the updated icons through
        /// sdkObjects.
        /// </summary>
        public ReturnRecord SetChbIconMetadataByUniqueId(out int errorUniqueID, out Icon[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbIconMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// Removes one metadata key from each listed icon. No name-based variant exists for icons.
        /// </summary>
        public ReturnRecord RemoveChbIconMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbIconMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        /// <summary>
        /// Leases have no create or property-update members here, only removal and metadata. They
        /// are keyed by long, which is why errorUniqueID is a long.
        /// </summary>
        public ReturnRecord RemoveChbLeaseByName(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbLeaseByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Removes leases listed by long unique IDs, forwarding the relationship and parameter
        /// arrays unchanged.
        /// </summary>
        public ReturnRecord RemoveChbLeaseByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbLeaseByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Applies a metadata dictionary to leases chosen by long IDs and returns them in
        /// sdkObjects.
        /// </summary>
        public ReturnRecord SetChbLeaseMetadataByUniqueId(out long errorUniqueID, out Lease[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbLeaseMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// Name-addressed lease metadata update. It takes a single lease name.
        /// </summary>
        public ReturnRecord SetChbLeaseMetadataByName(out long errorUniqueID, out Lease[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbLeaseMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        /// <summary>
        /// Removes one metadata key from each lease in uniqueIDs. Like the other metadata removals,
        /// it returns only the ReturnRecord and errorUniqueID.
        /// </summary>
        public ReturnRecord RemoveChbLeaseMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbLeaseMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        /// <summary>
        /// Closes the lease members with the lower-case metadataname spelling. The metadata key
        /// comes first and the lease name second, both as strings.
        /// </summary>
        public ReturnRecord RemoveChbLeaseMetadataByName(out long errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbLeaseMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
    }
}
