/*
 * Forwards broker administration calls for auto-tag rules, catalogs, catalog reboot schedules and
 * configuration slots to a remote service through the WCF channel inherited from
 * ClientBase<IBrokerAdminService>. Every method passes its arguments unchanged and in the same
 * order to base.Channel and returns the ReturnRecord that comes back, with its out parameters
 * filled by that same call. Apart from the base class's channel, no state is held here, and the
 * base class opens that channel when Channel is first used. The operations come in families per
 * object type: Set by name or by unique IDs, New from parallel property arrays, Remove with a
 * relationship, metadata set and remove, and name-availability tests. Nothing here catches
 * exceptions, so communication, timeout and fault exceptions from the channel reach the caller
 * directly.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    
    
    public partial class BrokerAdminServiceClient : System.ServiceModel.ClientBase<IBrokerAdminService>, IBrokerAdminService {
        /// <summary>
        /// The names array goes to the service as given, and availability is whatever bool array
        /// the service returns. This proxy does not compare the two lengths, so a caller pairing
        /// availability[i] with names[i] relies on the service keeping that order.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord TestChbAssignmentPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            // If the channel throws, the exception propagates and the caller gets no usable
            // availability array.
            return base.Channel.TestChbAssignmentPolicyRuleNameAvailable(out availability, snapinVersion, names);
        }
        
        /// <summary>
        /// origName selects the rule, while valueName carries the name sent under the setName flag.
        /// Both are strings, so swapping them still compiles but targets the wrong rule. Each
        /// setX/valueX pair is forwarded even when the flag is false, and the proxy never reads
        /// either value.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbAutoTagRuleByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AutoTagRule[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, bool setObjectType, string valueObjectType, bool setRuleText, string valueRuleText, bool setTagUid, int valueTagUid, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAutoTagRuleByName(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setName, valueName, setObjectType, valueObjectType, setRuleText, valueRuleText, setTagUid, valueTagUid, origName, isSilent, loggingId);
        }
        
        /// <summary>
        /// The argument list matches the by-name overload except that uniqueIDs replaces origName.
        /// When a property is added to one overload, it must be added at the same position in the
        /// other and in the channel call.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbAutoTagRuleByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AutoTagRule[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, bool setObjectType, string valueObjectType, bool setRuleText, string valueRuleText, bool setTagUid, int valueTagUid, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAutoTagRuleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setName, valueName, setObjectType, valueObjectType, setRuleText, valueRuleText, setTagUid, valueTagUid, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// propertyName and propertyValue are parallel arrays, passed through with no length or
        /// type check here. For example, {"Name","TagUid"} with {"r1",5} travels as two separate
        /// arrays. A single created object comes back through sdkObject, not an array.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord NewChbAutoTagRule(out Obrotro.Broker.Admin.SDK.AutoTagRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbAutoTagRule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        /// <summary>
        /// Removal returns only errorUniqueID and no objects. relationshipName, relatedObject,
        /// parameterNames and parameterValues are forwarded together, and this proxy places no
        /// constraint on them.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbAutoTagRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAutoTagRuleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// This matches the by-name removal except that uniqueIDs selects the targets. An empty or
        /// null array is sent as given.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbAutoTagRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAutoTagRuleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// The metadataMap dictionary is serialized by WCF for the call, so changes the service
        /// makes to it do not come back in the caller's dictionary. The updated objects arrive in
        /// sdkObjects.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbAutoTagRuleMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AutoTagRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAutoTagRuleMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// The single name string selects the rule, and the same metadataMap, isSilent and
        /// loggingId handling applies as in the unique-ID overload.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbAutoTagRuleMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AutoTagRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAutoTagRuleMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        /// <summary>
        /// Only one metadata key, metadataName, is removed per call, applied to every listed unique
        /// ID. Removing several keys takes one call per key.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbAutoTagRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAutoTagRuleMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        /// <summary>
        /// metadataname is the key and name is the rule. Both are adjacent strings, so argument
        /// order is the only thing that keeps them apart.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbAutoTagRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAutoTagRuleMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        /// <summary>
        /// Ten setX/valueX pairs are forwarded in declaration order. valueProvisioningSchemeId and
        /// valueRemotePCHypervisorConnectionUid are nullable, but valueZoneUid is a plain Guid, so
        /// a caller must pass some Guid even when setZoneUid is false. valueName and origName are
        /// neighbouring strings near the end, so misplacing them still compiles.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbCatalogByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Catalog[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setIsRemotePC, bool valueIsRemotePC, bool setMinimumFunctionalLevel, Obrotro.Broker.Admin.SDK.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setProvisioningSchemeId, System.Nullable<System.Guid> valueProvisioningSchemeId, bool setPvsAddress, string valuePvsAddress, bool setPvsDomain, string valuePvsDomain, bool setRemotePCHypervisorConnectionUid, System.Nullable<int> valueRemotePCHypervisorConnectionUid, bool setTimeZone, string valueTimeZone, bool setZoneUid, System.Guid valueZoneUid, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbCatalogByName(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setIsRemotePC, valueIsRemotePC, setMinimumFunctionalLevel, valueMinimumFunctionalLevel, setName, valueName, setProvisioningSchemeId, valueProvisioningSchemeId, setPvsAddress, valuePvsAddress, setPvsDomain, valuePvsDomain, setRemotePCHypervisorConnectionUid, valueRemotePCHypervisorConnectionUid, setTimeZone, valueTimeZone, setZoneUid, valueZoneUid, origName, isSilent, loggingId);
        }
        
        /// <summary>
        /// This matches the by-name catalog update except that uniqueIDs replaces origName. Keep
        /// the ten pairs aligned with the by-name overload and with IBrokerAdminService.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbCatalogByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Catalog[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setIsRemotePC, bool valueIsRemotePC, bool setMinimumFunctionalLevel, Obrotro.Broker.Admin.SDK.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setProvisioningSchemeId, System.Nullable<System.Guid> valueProvisioningSchemeId, bool setPvsAddress, string valuePvsAddress, bool setPvsDomain, string valuePvsDomain, bool setRemotePCHypervisorConnectionUid, System.Nullable<int> valueRemotePCHypervisorConnectionUid, bool setTimeZone, string valueTimeZone, bool setZoneUid, System.Guid valueZoneUid, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbCatalogByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setIsRemotePC, valueIsRemotePC, setMinimumFunctionalLevel, valueMinimumFunctionalLevel, setName, valueName, setProvisioningSchemeId, valueProvisioningSchemeId, setPvsAddress, valuePvsAddress, setPvsDomain, valuePvsDomain, setRemotePCHypervisorConnectionUid, valueRemotePCHypervisorConnectionUid, setTimeZone, valueTimeZone, setZoneUid, valueZoneUid, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// A new catalog is described only through the parallel propertyName/propertyValue arrays.
        /// The typed set/value pairs of the update calls are not used here.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord NewChbCatalog(out Obrotro.Broker.Admin.SDK.Catalog sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbCatalog(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        /// <summary>
        /// The catalog name selects the target, and the relationship and parameter arrays are
        /// forwarded untouched. Only an error identifier comes back.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbCatalogByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbCatalogByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// This matches the by-name removal, except that the catalogs are chosen by uniqueIDs.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbCatalogByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbCatalogByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// sdkObjects returns the catalogs as the service reports them after the metadata change.
        /// The proxy does not merge metadataMap into any local object.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbCatalogMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Catalog[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbCatalogMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// The by-name counterpart takes a single catalog name rather than an ID array.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbCatalogMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Catalog[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbCatalogMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        /// <summary>
        /// One metadata key is removed from each catalog in uniqueIDs.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbCatalogMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbCatalogMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        /// <summary>
        /// metadataname comes before name, and both are strings, so their order must stay exactly
        /// as in the channel signature.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbCatalogMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbCatalogMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        /// <summary>
        /// This catalog availability test works like the auto-tag rule test: it forwards the names
        /// array and passes back the service's bool array unchanged.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord TestChbCatalogNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbCatalogNameAvailable(out availability, snapinVersion, names);
        }
        
        /// <summary>
        /// Eleven setX/valueX pairs are forwarded. Several int values sit close together
        /// (MaxOvertimeStartMins, RebootDuration, WarningDuration, WarningRepeatInterval), so a
        /// misordered argument compiles and sends the wrong number. valueStartDate is a string
        /// while valueStartTime is a TimeSpan, and the proxy parses or validates neither.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbCatalogRebootScheduleByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.CatalogRebootSchedule[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setMaxOvertimeStartMins, int valueMaxOvertimeStartMins, bool setName, string valueName, bool setRebootDuration, int valueRebootDuration, bool setStartDate, string valueStartDate, bool setStartTime, System.TimeSpan valueStartTime, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningRepeatInterval, int valueWarningRepeatInterval, bool setWarningTitle, string valueWarningTitle, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbCatalogRebootScheduleByName(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setEnabled, valueEnabled, setMaxOvertimeStartMins, valueMaxOvertimeStartMins, setName, valueName, setRebootDuration, valueRebootDuration, setStartDate, valueStartDate, setStartTime, valueStartTime, setWarningDuration, valueWarningDuration, setWarningMessage, valueWarningMessage, setWarningRepeatInterval, valueWarningRepeatInterval, setWarningTitle, valueWarningTitle, origName, isSilent, loggingId);
        }
        
        /// <summary>
        /// This matches the by-name schedule update except that uniqueIDs replaces origName. Any
        /// change to the eleven pairs must be made in both overloads.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbCatalogRebootScheduleByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.CatalogRebootSchedule[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setMaxOvertimeStartMins, int valueMaxOvertimeStartMins, bool setName, string valueName, bool setRebootDuration, int valueRebootDuration, bool setStartDate, string valueStartDate, bool setStartTime, System.TimeSpan valueStartTime, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningRepeatInterval, int valueWarningRepeatInterval, bool setWarningTitle, string valueWarningTitle, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbCatalogRebootScheduleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setEnabled, valueEnabled, setMaxOvertimeStartMins, valueMaxOvertimeStartMins, setName, valueName, setRebootDuration, valueRebootDuration, setStartDate, valueStartDate, setStartTime, valueStartTime, setWarningDuration, valueWarningDuration, setWarningMessage, valueWarningMessage, setWarningRepeatInterval, valueWarningRepeatInterval, setWarningTitle, valueWarningTitle, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// A schedule is created from the parallel property arrays, and one CatalogRebootSchedule
        /// is returned through sdkObject.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord NewChbCatalogRebootSchedule(out Obrotro.Broker.Admin.SDK.CatalogRebootSchedule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbCatalogRebootSchedule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        /// <summary>
        /// The schedule name, relationship and parameter arrays are forwarded as given. Only
        /// errorUniqueID is returned.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbCatalogRebootScheduleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbCatalogRebootScheduleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// This matches the by-name schedule removal, with the targets chosen by uniqueIDs.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbCatalogRebootScheduleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbCatalogRebootScheduleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// A configuration slot is created from parallel propertyName/propertyValue arrays. The
        /// proxy does not check that the arrays have matching lengths.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord NewChbConfigurationSlot(out Obrotro.Broker.Admin.SDK.ConfigurationSlot sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbConfigurationSlot(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        /// <summary>
        /// The slot is selected by name, and the relationship context and parameter arrays pass
        /// through unchanged.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbConfigurationSlotByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbConfigurationSlotByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// This matches the by-name slot removal, except that it uses uniqueIDs.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbConfigurationSlotByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbConfigurationSlotByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// The slot metadata map and unique IDs are serialized for the call, and the updated slots
        /// come back through sdkObjects.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbConfigurationSlotMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.ConfigurationSlot[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbConfigurationSlotMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// The by-name form selects a single slot by name and otherwise forwards the same values as
        /// the unique-ID form.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord SetChbConfigurationSlotMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.ConfigurationSlot[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbConfigurationSlotMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        /// <summary>
        /// One metadata key is removed from each slot whose ID is listed.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbConfigurationSlotMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbConfigurationSlotMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        /// <summary>
        /// metadataname and name are adjacent strings. Keep their order matched to the channel call
        /// so that the key and the slot are not swapped.
        /// </summary>
        public Obrotro.Broker.Admin.SDK.ReturnRecord RemoveChbConfigurationSlotMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbConfigurationSlotMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
    }
}
