/*
 * Forwards broker administration requests to a remote IBrokerAdminService through the WCF channel
 * that ClientBase supplies. The requests cover machine commands, session messages and recording,
 * tags, generic queries, access policy rules, admin folders and app assignment policy rules. Each
 * method calls the same-named operation on Channel with its arguments in the same order and
 * returns that result. Out parameters are filled by the channel call itself, so their values are
 * whatever the service sends back. This part of the class keeps no fields, so no call order is
 * required beyond the channel being usable.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using System.ServiceModel;
    
    
    public partial class BrokerAdminServiceClient : System.ServiceModel.ClientBase<IBrokerAdminService>, IBrokerAdminService
    {
        
        /// <summary>
        /// Sends the commandList dictionaries for the machine identified by machineUid to the
        /// service, and sdkObject receives the MachineSynchronousCommandResponse array it returns.
        /// The dictionaries hold object values, so each value must be something the channel's
        /// serializer can write. A value it cannot handle makes the call throw instead of producing
        /// a ReturnRecord.
        /// </summary>
        public ReturnRecord NewChbMachineSynchronousCommand(out MachineSynchronousCommandResponse[] sdkObject, int machineUid, string category, Dictionary<string, object>[] commandList, object ignoredAlwaysPassNull, Nullable<System.Guid> loggingId, string cmdletName)
        {
            // ignoredAlwaysPassNull goes to the channel exactly as the caller passed it, and
            // nothing here forces it to null. The category, loggingId and cmdletName values are
            // also forwarded without checks, so a null or empty string reaches the service
            // unchanged.
            return Channel.NewChbMachineSynchronousCommand(out sdkObject, machineUid, category, commandList, ignoredAlwaysPassNull, loggingId, cmdletName);
        }

        /// <summary>
        /// Sends title and text in the given messageStyle to the sessions that objRefs points at.
        /// Nothing here checks that objRefs is non-empty, so an empty or null array reaches the
        /// service as is.
        /// </summary>
        public ReturnRecord SendBrokerSessionMessage(System.Version snapinVersion, SdkObjectReference[] objRefs, SendMessageStyle messageStyle, string title, string text, Nullable<System.Guid> loggingId)
        {
            // Transport failures, timeouts and service faults come out of this call as exceptions,
            // because nothing in this class catches them. A ReturnRecord is only returned when the
            // channel completes the call.
            return Channel.SendBrokerSessionMessage(snapinVersion, objRefs, messageStyle, title, text, loggingId);
        }

        /// <summary>
        /// Takes an array of session references, while the ByUser variant takes a single reference.
        /// notifyUser is passed through unchanged in both.
        /// </summary>
        public ReturnRecord StartBrokerSessionRecordingBySessions(System.Version snapinVersion, SdkObjectReference[] objRefs, bool notifyUser, Nullable<System.Guid> loggingId)
        {
            // The remote operation decides what happens for sessions that are already being
            // recorded. This wrapper adds no filtering or de-duplication of objRefs.
            return Channel.StartBrokerSessionRecordingBySessions(snapinVersion, objRefs, notifyUser, loggingId);
        }

        /// <summary>
        /// Uses one SdkObjectReference rather than an array, so a caller with several users must
        /// make one call per reference.
        /// </summary>
        public ReturnRecord StartBrokerSessionRecordingByUser(System.Version snapinVersion, SdkObjectReference objRef, bool notifyUser, Nullable<System.Guid> loggingId)
        {
            // Forwards snapinVersion, objRef, notifyUser and loggingId in the order the contract
            // declares. All four are distinct types, so a reordering here would fail to compile.
            return Channel.StartBrokerSessionRecordingByUser(snapinVersion, objRef, notifyUser, loggingId);
        }

        /// <summary>
        /// The stop operation takes no notifyUser flag, unlike the start variant, and passes only
        /// the references and loggingId.
        /// </summary>
        public ReturnRecord StopBrokerSessionRecordingBySessions(System.Version snapinVersion, SdkObjectReference[] objRefs, Nullable<System.Guid> loggingId)
        {
            // Returns the channel's ReturnRecord directly, so callers read success or failure from
            // it and not from any local state.
            return Channel.StopBrokerSessionRecordingBySessions(snapinVersion, objRefs, loggingId);
        }

        /// <summary>
        /// Single-reference counterpart of StopBrokerSessionRecordingBySessions, with the same lack
        /// of a notify flag.
        /// </summary>
        public ReturnRecord StopBrokerSessionRecordingByUser(System.Version snapinVersion, SdkObjectReference objRef, Nullable<System.Guid> loggingId)
        {
            // objRef may be null as far as this wrapper is concerned, and the service alone
            // decides how to answer that.
            return Channel.StopBrokerSessionRecordingByUser(snapinVersion, objRef, loggingId);
        }

        /// <summary>
        /// Queries recording status for the referenced sessions. The status data travels inside the
        /// returned ReturnRecord, since this method has no out parameter.
        /// </summary>
        public ReturnRecord GetBrokerSessionRecordingStatus(System.Version snapinVersion, SdkObjectReference[] objRefs, Nullable<System.Guid> loggingId)
        {
            // Unlike most query calls here, this one takes no paging or result-count arguments, so
            // any limit on the result size is set by the service.
            return Channel.GetBrokerSessionRecordingStatus(snapinVersion, objRefs, loggingId);
        }

        /// <summary>
        /// Removes a tag selected by name, and errorUniqueID receives the identifier value the
        /// service sets. parameterNames and parameterValues are parallel arrays that are forwarded
        /// without a length check, so keeping them the same length is the caller's job.
        /// </summary>
        public ReturnRecord RemoveChbTagFromObjectsByName(out int errorUniqueID, System.Version snapinVersion, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId)
        {
            // The out errorUniqueID is assigned only by this channel call, so if the call throws,
            // the caller's variable stays unassigned.
            return Channel.RemoveChbTagFromObjectsByName(out errorUniqueID, snapinVersion, name, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Same operation as RemoveChbTagFromObjectsByName, but the tags are selected by an int
        /// array of unique IDs instead of a name.
        /// </summary>
        public ReturnRecord RemoveChbTagFromObjectsByUniqueId(out int errorUniqueID, System.Version snapinVersion, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId)
        {
            // The uniqueIDs array is passed by reference to the channel, which serializes its
            // current contents. Duplicate or empty IDs are not filtered here.
            return Channel.RemoveChbTagFromObjectsByUniqueId(out errorUniqueID, snapinVersion, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Takes arrays on both sides, several related objects and several tag IDs, and links them
        /// through relationshipName. The singular AddChbTagByUniqueId takes one related object
        /// instead.
        /// </summary>
        public ReturnRecord AddChbTagByUniqueIds(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference[] relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId)
        {
            // Argument order must match the contract exactly. relatedObject and uniqueIDs differ
            // in type, but parameterNames and relationshipName are both strings, so a misplaced
            // string would compile silently.
            return Channel.AddChbTagByUniqueIds(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Name-based form of AddChbTagByUniqueIds: the tag is given by name, and the related
        /// objects are still an array.
        /// </summary>
        public ReturnRecord AddChbTagByNames(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference[] relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId)
        {
            // name sits between relatedObject and parameterNames, in the same slot that uniqueIDs
            // holds in the ID-based variant.
            return Channel.AddChbTagByNames(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Single related object with several tag IDs. The method name differs from
        /// AddChbTagByUniqueIds only in the plural ending, so callers can easily pick the wrong
        /// one.
        /// </summary>
        public ReturnRecord AddChbTagByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId)
        {
            // Forwards relatedObject as a single SdkObjectReference, and the service receives it
            // unwrapped, not as a one-element array.
            return Channel.AddChbTagByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Single related object and a tag given by name, the narrowest of the four add-tag
        /// variants.
        /// </summary>
        public ReturnRecord AddChbTagByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId)
        {
            // Returns the channel's ReturnRecord, with errorUniqueID filled by the service as in
            // the other tag calls.
            return Channel.AddChbTagByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Unlike every other method here, this one returns a Guid rather than a ReturnRecord. The
        /// version information comes back through the two out parameters, majorVersion and version.
        /// </summary>
        public Guid GetSdkDetails(out int majorVersion, out System.Version version, System.Version snapinVersion)
        {
            // Only snapinVersion is sent; no loggingId or cmdletName is involved, so nothing here
            // ties this call to a logging context.
            return Channel.GetSdkDetails(out majorVersion, out version, snapinVersion);
        }

        /// <summary>
        /// Generic query by name, with arguments and variables dictionaries and a propertyList of
        /// properties to return. skip and maximumResultCount page the results. With skip 20 and
        /// maximumResultCount 10, both values go to the service as given, and any paging is done
        /// there, not here.
        /// </summary>
        public ReturnRecord GetChbCommon(out int totalAvailableResultCount, out object[] records, System.Version snapinVersion, string name, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            // totalAvailableResultCount is an out value set by the service. Whether it means
            // anything when returnTotalAvailableResultCount is false is decided remotely, because
            // this wrapper passes the flag through without looking at it.
            return Channel.GetChbCommon(out totalAvailableResultCount, out records, snapinVersion, name, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount);
        }

        /// <summary>
        /// Has the same signature and paging parameters as GetChbCommon but calls a different
        /// remote operation. The records come back as an object array whose element types depend on
        /// the service response.
        /// </summary>
        public ReturnRecord GetChbTagUsage(out int totalAvailableResultCount, out object[] records, System.Version snapinVersion, string name, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            // Arguments go to the channel in the same order as GetChbCommon, so a change to either
            // signature must be mirrored in IBrokerAdminService.
            return Channel.GetChbTagUsage(out totalAvailableResultCount, out records, snapinVersion, name, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount);
        }

        /// <summary>
        /// Groups query results by the property named in groupByProperty and returns GroupInfo
        /// records. It replaces GetChbCommon's propertyList with that single property name.
        /// </summary>
        public ReturnRecord GroupChbCommon(out int totalAvailableResultCount, out GroupInfo[] records, System.Version snapinVersion, string name, Dictionary<string, object> arguments, Dictionary<string, object> variables, string groupByProperty, int skip, int maximumResultCount, bool returnTotalAvailableResultCount, object ignoredAlwaysPassNull)
        {
            // ignoredAlwaysPassNull is the last argument and is forwarded as given, as in
            // NewChbMachineSynchronousCommand.
            return Channel.GroupChbCommon(out totalAvailableResultCount, out records, snapinVersion, name, arguments, variables, groupByProperty, skip, maximumResultCount, returnTotalAvailableResultCount, ignoredAlwaysPassNull);
        }

        /// <summary>
        /// Each editable property arrives as a bool set flag followed by its value, and the rule to
        /// edit is selected by origName. The wrapper forwards every pair whatever the flag says.
        /// For example, setDescription false with valueDescription "x" still sends "x", and the
        /// service decides whether to apply it.
        /// </summary>
        public ReturnRecord SetChbAccessPolicyRuleByName(out int errorUniqueID, out AccessPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedClientIPs, IPAddressRange[] valueAddExcludedClientIPs, bool setAddExcludedClientNames, string[] valueAddExcludedClientNames, bool setAddExcludedSmartAccessTags, string[] valueAddExcludedSmartAccessTags, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedClientIPs, IPAddressRange[] valueAddIncludedClientIPs, bool setAddIncludedClientNames, string[] valueAddIncludedClientNames, bool setAddIncludedSmartAccessTags, string[] valueAddIncludedSmartAccessTags, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setAllowedConnections, AllowedConnection valueAllowedConnections, bool setAllowedProtocols, string[] valueAllowedProtocols, bool setAllowedUsers, AllowedUser valueAllowedUsers, bool setAllowRestart, bool valueAllowRestart, bool setAppProtectionKeyLoggingRequired, bool valueAppProtectionKeyLoggingRequired, bool setAppProtectionScreenCaptureRequired, bool valueAppProtectionScreenCaptureRequired, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedClientIPFilterEnabled, bool valueExcludedClientIPFilterEnabled, bool setExcludedClientIPs, IPAddressRange[] valueExcludedClientIPs, bool setExcludedClientNameFilterEnabled, bool valueExcludedClientNameFilterEnabled, bool setExcludedClientNames, string[] valueExcludedClientNames, bool setExcludedSmartAccessFilterEnabled, bool valueExcludedSmartAccessFilterEnabled, bool setExcludedSmartAccessTags, string[] valueExcludedSmartAccessTags, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setHdxSslEnabled, bool valueHdxSslEnabled, bool setIncludedClientIPFilterEnabled, bool valueIncludedClientIPFilterEnabled, bool setIncludedClientIPs, IPAddressRange[] valueIncludedClientIPs, bool setIncludedClientNameFilterEnabled, bool valueIncludedClientNameFilterEnabled, bool setIncludedClientNames, string[] valueIncludedClientNames, bool setIncludedSmartAccessFilterEnabled, bool valueIncludedSmartAccessFilterEnabled, bool setIncludedSmartAccessFilterType, string valueIncludedSmartAccessFilterType, bool setIncludedSmartAccessTags, string[] valueIncludedSmartAccessTags, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedClientIPs, IPAddressRange[] valueRemoveExcludedClientIPs, bool setRemoveExcludedClientNames, string[] valueRemoveExcludedClientNames, bool setRemoveExcludedSmartAccessTags, string[] valueRemoveExcludedSmartAccessTags, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedClientIPs, IPAddressRange[] valueRemoveIncludedClientIPs, bool setRemoveIncludedClientNames, string[] valueRemoveIncludedClientNames, bool setRemoveIncludedSmartAccessTags, string[] valueRemoveIncludedSmartAccessTags, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, string origName, bool isSilent, Nullable<System.Guid> loggingId)
        {
            // The argument list must match the contract position by position. Most set flags and
            // several values are bool, so swapping two adjacent bool arguments would compile and
            // silently change which property is edited. Add and remove pairs for included and
            // excluded lists appear alongside whole-list replacement pairs, and all of them are
            // forwarded together.
            return Channel.SetChbAccessPolicyRuleByName(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedClientIPs, valueAddExcludedClientIPs, setAddExcludedClientNames, valueAddExcludedClientNames, setAddExcludedSmartAccessTags, valueAddExcludedSmartAccessTags, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedClientIPs, valueAddIncludedClientIPs, setAddIncludedClientNames, valueAddIncludedClientNames, setAddIncludedSmartAccessTags, valueAddIncludedSmartAccessTags, setAddIncludedUsers, valueAddIncludedUsers, setAllowedConnections, valueAllowedConnections, setAllowedProtocols, valueAllowedProtocols, setAllowedUsers, valueAllowedUsers, setAllowRestart, valueAllowRestart, setAppProtectionKeyLoggingRequired, valueAppProtectionKeyLoggingRequired, setAppProtectionScreenCaptureRequired, valueAppProtectionScreenCaptureRequired, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedClientIPFilterEnabled, valueExcludedClientIPFilterEnabled, setExcludedClientIPs, valueExcludedClientIPs, setExcludedClientNameFilterEnabled, valueExcludedClientNameFilterEnabled, setExcludedClientNames, valueExcludedClientNames, setExcludedSmartAccessFilterEnabled, valueExcludedSmartAccessFilterEnabled, setExcludedSmartAccessTags, valueExcludedSmartAccessTags, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setHdxSslEnabled, valueHdxSslEnabled, setIncludedClientIPFilterEnabled, valueIncludedClientIPFilterEnabled, setIncludedClientIPs, valueIncludedClientIPs, setIncludedClientNameFilterEnabled, valueIncludedClientNameFilterEnabled, setIncludedClientNames, valueIncludedClientNames, setIncludedSmartAccessFilterEnabled, valueIncludedSmartAccessFilterEnabled, setIncludedSmartAccessFilterType, valueIncludedSmartAccessFilterType, setIncludedSmartAccessTags, valueIncludedSmartAccessTags, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setRemoveExcludedClientIPs, valueRemoveExcludedClientIPs, setRemoveExcludedClientNames, valueRemoveExcludedClientNames, setRemoveExcludedSmartAccessTags, valueRemoveExcludedSmartAccessTags, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedClientIPs, valueRemoveIncludedClientIPs, setRemoveIncludedClientNames, valueRemoveIncludedClientNames, setRemoveIncludedSmartAccessTags, valueRemoveIncludedSmartAccessTags, setRemoveIncludedUsers, valueRemoveIncludedUsers, origName, isSilent, loggingId);
        }

        /// <summary>
        /// Same pairs as SetChbAccessPolicyRuleByName, but the rules are selected by uniqueIDs
        /// instead of origName. In both, sdkObjects receives an AccessPolicyRule array and isSilent
        /// comes just before loggingId.
        /// </summary>
        public ReturnRecord SetChbAccessPolicyRuleByUniqueId(out int errorUniqueID, out AccessPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedClientIPs, IPAddressRange[] valueAddExcludedClientIPs, bool setAddExcludedClientNames, string[] valueAddExcludedClientNames, bool setAddExcludedSmartAccessTags, string[] valueAddExcludedSmartAccessTags, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedClientIPs, IPAddressRange[] valueAddIncludedClientIPs, bool setAddIncludedClientNames, string[] valueAddIncludedClientNames, bool setAddIncludedSmartAccessTags, string[] valueAddIncludedSmartAccessTags, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setAllowedConnections, AllowedConnection valueAllowedConnections, bool setAllowedProtocols, string[] valueAllowedProtocols, bool setAllowedUsers, AllowedUser valueAllowedUsers, bool setAllowRestart, bool valueAllowRestart, bool setAppProtectionKeyLoggingRequired, bool valueAppProtectionKeyLoggingRequired, bool setAppProtectionScreenCaptureRequired, bool valueAppProtectionScreenCaptureRequired, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedClientIPFilterEnabled, bool valueExcludedClientIPFilterEnabled, bool setExcludedClientIPs, IPAddressRange[] valueExcludedClientIPs, bool setExcludedClientNameFilterEnabled, bool valueExcludedClientNameFilterEnabled, bool setExcludedClientNames, string[] valueExcludedClientNames, bool setExcludedSmartAccessFilterEnabled, bool valueExcludedSmartAccessFilterEnabled, bool setExcludedSmartAccessTags, string[] valueExcludedSmartAccessTags, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setHdxSslEnabled, bool valueHdxSslEnabled, bool setIncludedClientIPFilterEnabled, bool valueIncludedClientIPFilterEnabled, bool setIncludedClientIPs, IPAddressRange[] valueIncludedClientIPs, bool setIncludedClientNameFilterEnabled, bool valueIncludedClientNameFilterEnabled, bool setIncludedClientNames, string[] valueIncludedClientNames, bool setIncludedSmartAccessFilterEnabled, bool valueIncludedSmartAccessFilterEnabled, bool setIncludedSmartAccessFilterType, string valueIncludedSmartAccessFilterType, bool setIncludedSmartAccessTags, string[] valueIncludedSmartAccessTags, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedClientIPs, IPAddressRange[] valueRemoveExcludedClientIPs, bool setRemoveExcludedClientNames, string[] valueRemoveExcludedClientNames, bool setRemoveExcludedSmartAccessTags, string[] valueRemoveExcludedSmartAccessTags, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedClientIPs, IPAddressRange[] valueRemoveIncludedClientIPs, bool setRemoveIncludedClientNames, string[] valueRemoveIncludedClientNames, bool setRemoveIncludedSmartAccessTags, string[] valueRemoveIncludedSmartAccessTags, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId)
        {
            // Any change to the access policy rule properties has to be made in the same positions
            // in both this call and the ByName call, because they share the same parameter
            // sequence up to the selector argument.
            return Channel.SetChbAccessPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedClientIPs, valueAddExcludedClientIPs, setAddExcludedClientNames, valueAddExcludedClientNames, setAddExcludedSmartAccessTags, valueAddExcludedSmartAccessTags, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedClientIPs, valueAddIncludedClientIPs, setAddIncludedClientNames, valueAddIncludedClientNames, setAddIncludedSmartAccessTags, valueAddIncludedSmartAccessTags, setAddIncludedUsers, valueAddIncludedUsers, setAllowedConnections, valueAllowedConnections, setAllowedProtocols, valueAllowedProtocols, setAllowedUsers, valueAllowedUsers, setAllowRestart, valueAllowRestart, setAppProtectionKeyLoggingRequired, valueAppProtectionKeyLoggingRequired, setAppProtectionScreenCaptureRequired, valueAppProtectionScreenCaptureRequired, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedClientIPFilterEnabled, valueExcludedClientIPFilterEnabled, setExcludedClientIPs, valueExcludedClientIPs, setExcludedClientNameFilterEnabled, valueExcludedClientNameFilterEnabled, setExcludedClientNames, valueExcludedClientNames, setExcludedSmartAccessFilterEnabled, valueExcludedSmartAccessFilterEnabled, setExcludedSmartAccessTags, valueExcludedSmartAccessTags, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setHdxSslEnabled, valueHdxSslEnabled, setIncludedClientIPFilterEnabled, valueIncludedClientIPFilterEnabled, setIncludedClientIPs, valueIncludedClientIPs, setIncludedClientNameFilterEnabled, valueIncludedClientNameFilterEnabled, setIncludedClientNames, valueIncludedClientNames, setIncludedSmartAccessFilterEnabled, valueIncludedSmartAccessFilterEnabled, setIncludedSmartAccessFilterType, valueIncludedSmartAccessFilterType, setIncludedSmartAccessTags, valueIncludedSmartAccessTags, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setRemoveExcludedClientIPs, valueRemoveExcludedClientIPs, setRemoveExcludedClientNames, valueRemoveExcludedClientNames, setRemoveExcludedSmartAccessTags, valueRemoveExcludedSmartAccessTags, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedClientIPs, valueRemoveIncludedClientIPs, setRemoveIncludedClientNames, valueRemoveIncludedClientNames, setRemoveIncludedSmartAccessTags, valueRemoveIncludedSmartAccessTags, setRemoveIncludedUsers, valueRemoveIncludedUsers, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Creates a rule from parallel arrays, pairing propertyName[i] with propertyValue[i]. The
        /// lengths are not checked here, and sdkObject receives the single new AccessPolicyRule.
        /// </summary>
        public ReturnRecord NewChbAccessPolicyRule(out AccessPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId)
        {
            // propertyValue is an object array, so each value must be serializable by the channel,
            // just like the command dictionaries.
            return Channel.NewChbAccessPolicyRule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        /// <summary>
        /// Removes a rule by name, with optional relationshipName and relatedObject. These follow
        /// the same pattern as the tag and folder removal calls.
        /// </summary>
        public ReturnRecord RemoveChbAccessPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId)
        {
            // errorUniqueID is set only from the channel result, and no local rollback or retry
            // happens if the call fails.
            return Channel.RemoveChbAccessPolicyRuleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// ID-based removal. It uses the same argument layout as the ByName form, with uniqueIDs in
        /// place of name.
        /// </summary>
        public ReturnRecord RemoveChbAccessPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId)
        {
            // uniqueIDs is forwarded unfiltered, so duplicates or IDs that do not exist are left
            // for the service to report.
            return Channel.RemoveChbAccessPolicyRuleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Applies the key/value pairs in metadataMap to the rules chosen by uniqueIDs. sdkObjects
        /// receives the AccessPolicyRule array from the service.
        /// </summary>
        public ReturnRecord SetChbAccessPolicyRuleMetadataByUniqueId(out int errorUniqueID, out AccessPolicyRule[] sdkObjects, System.Version snapinVersion, Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId)
        {
            // isSilent is passed through without any effect inside this wrapper.
            return Channel.SetChbAccessPolicyRuleMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Name-based counterpart. It selects rules by one name string rather than an ID array, and
        /// returns the same AccessPolicyRule array shape.
        /// </summary>
        public ReturnRecord SetChbAccessPolicyRuleMetadataByName(out int errorUniqueID, out AccessPolicyRule[] sdkObjects, System.Version snapinVersion, Dictionary<string, string> metadataMap, string name, bool isSilent, Nullable<System.Guid> loggingId)
        {
            // metadataMap is a string-to-string dictionary. An empty map is still sent, and the
            // service decides whether that is a no-op.
            return Channel.SetChbAccessPolicyRuleMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }

        /// <summary>
        /// Removes the metadata entry named metadataName from the rules given by uniqueIDs. No out
        /// array of updated objects is returned here, unlike the set calls.
        /// </summary>
        public ReturnRecord RemoveChbAccessPolicyRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, Nullable<System.Guid> loggingId)
        {
            // Forwards loggingId as a nullable Guid, so a null value reaches the service
            // unchanged.
            return Channel.RemoveChbAccessPolicyRuleMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        /// <summary>
        /// metadataname is spelled in lower case here but is forwarded in the same position as
        /// metadataName in the ID-based form.
        /// </summary>
        public ReturnRecord RemoveChbAccessPolicyRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, Nullable<System.Guid> loggingId)
        {
            // The call uses name to select the rule, and only errorUniqueID comes back besides the
            // ReturnRecord.
            return Channel.RemoveChbAccessPolicyRuleMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }

        /// <summary>
        /// Checks several candidate names in one call. The availability array is produced by the
        /// service, so its length and order relative to names are not enforced here.
        /// </summary>
        public ReturnRecord TestChbAccessPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names)
        {
            // No loggingId is passed for this check, unlike the calls that change rules.
            return Channel.TestChbAccessPolicyRuleNameAvailable(out availability, snapinVersion, names);
        }

        /// <summary>
        /// Creates an admin folder from the parallel propertyName and propertyValue arrays, the
        /// same pattern as NewChbAccessPolicyRule, and returns one AdminFolder in sdkObject.
        /// </summary>
        public ReturnRecord NewChbAdminFolder(out AdminFolder sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId)
        {
            // Forwards the arrays by reference for serialization. Changes the caller makes to them
            // after the call returns have no effect on the request already sent.
            return Channel.NewChbAdminFolder(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        /// <summary>
        /// Removes folders by name, using the same relationship and parameter arrays as the other
        /// removal calls.
        /// </summary>
        public ReturnRecord RemoveChbAdminFolderByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId)
        {
            // Returns the channel's ReturnRecord, and errorUniqueID is assigned by the service
            // response.
            return Channel.RemoveChbAdminFolderByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// ID-based folder removal, with uniqueIDs in the slot where the ByName form takes name.
        /// </summary>
        public ReturnRecord RemoveChbAdminFolderByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId)
        {
            // Argument order follows the contract. relationshipName and the parameter arrays keep
            // their places relative to the other removal operations.
            return Channel.RemoveChbAdminFolderByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Sets metadata on the folders selected by uniqueIDs, and sdkObjects receives an
        /// AdminFolder array.
        /// </summary>
        public ReturnRecord SetChbAdminFolderMetadataByUniqueId(out int errorUniqueID, out AdminFolder[] sdkObjects, System.Version snapinVersion, Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId)
        {
            // This is the same call shape as SetChbAccessPolicyRuleMetadataByUniqueId, but the
            // element type of the out array differs.
            return Channel.SetChbAdminFolderMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Name-based folder metadata update that selects folders by a single name string.
        /// </summary>
        public ReturnRecord SetChbAdminFolderMetadataByName(out int errorUniqueID, out AdminFolder[] sdkObjects, System.Version snapinVersion, Dictionary<string, string> metadataMap, string name, bool isSilent, Nullable<System.Guid> loggingId)
        {
            // isSilent and loggingId are the last two arguments, matching the other metadata
            // setters.
            return Channel.SetChbAdminFolderMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }

        /// <summary>
        /// Removes the metadataName entry from the folders given by uniqueIDs and returns only
        /// errorUniqueID alongside the ReturnRecord.
        /// </summary>
        public ReturnRecord RemoveChbAdminFolderMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, Nullable<System.Guid> loggingId)
        {
            // A null or empty metadataName is not rejected here and is forwarded as it stands.
            return Channel.RemoveChbAdminFolderMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        /// <summary>
        /// Name-based folder metadata removal, which uses the lower-case metadataname parameter
        /// like its access policy counterpart.
        /// </summary>
        public ReturnRecord RemoveChbAdminFolderMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, Nullable<System.Guid> loggingId)
        {
            // Forwards metadataname before name, so swapping these two string arguments would
            // still compile.
            return Channel.RemoveChbAdminFolderMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }

        /// <summary>
        /// A smaller set/value pair list than the access policy setters: user lists with their add
        /// and remove variants, plus filter flags, description, enabled and name. The rule is
        /// selected by origName.
        /// </summary>
        public ReturnRecord SetChbAppAssignmentPolicyRuleByName(out int errorUniqueID, out AppAssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, string origName, bool isSilent, Nullable<System.Guid> loggingId)
        {
            // Pairs are forwarded in contract order whatever their set flag says. Several adjacent
            // parameters are bool, so reordering them would compile and change which setting is
            // applied.
            return Channel.SetChbAppAssignmentPolicyRuleByName(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, origName, isSilent, loggingId);
        }

        /// <summary>
        /// Same pairs as SetChbAppAssignmentPolicyRuleByName, with uniqueIDs in place of origName.
        /// sdkObjects receives an AppAssignmentPolicyRule array.
        /// </summary>
        public ReturnRecord SetChbAppAssignmentPolicyRuleByUniqueId(out int errorUniqueID, out AppAssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId)
        {
            // Any new property pair must be added in the same position here, in the ByName form,
            // and in IBrokerAdminService, or the arguments will shift.
            return Channel.SetChbAppAssignmentPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, uniqueIDs, isSilent, loggingId);
        }

        /// <summary>
        /// Creates an app assignment rule from the parallel propertyName and propertyValue arrays
        /// and returns the single new rule in sdkObject.
        /// </summary>
        public ReturnRecord NewChbAppAssignmentPolicyRule(out AppAssignmentPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId)
        {
            // Returns the channel result directly, so a failure shows up in the ReturnRecord or as
            // a thrown exception.
            return Channel.NewChbAppAssignmentPolicyRule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        /// <summary>
        /// Removes app assignment rules by name, using the same relationship and parameter-array
        /// layout as the other removal operations.
        /// </summary>
        public ReturnRecord RemoveChbAppAssignmentPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId)
        {
            // errorUniqueID is filled from the service reply and is left unassigned if the channel
            // call throws.
            return Channel.RemoveChbAppAssignmentPolicyRuleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// ID-based form of RemoveChbAppAssignmentPolicyRuleByName.
        /// </summary>
        public ReturnRecord RemoveChbAppAssignmentPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId)
        {
            // uniqueIDs is forwarded unchanged, and checking for empty or duplicate IDs is left to
            // the service.
            return Channel.RemoveChbAppAssignmentPolicyRuleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Batch name check for app assignment rules, matching TestChbAccessPolicyRuleNameAvailable
        /// in shape.
        /// </summary>
        public ReturnRecord TestChbAppAssignmentPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names)
        {
            // As with the access policy name check, no loggingId is sent, and availability comes
            // only from the service reply.
            return Channel.TestChbAppAssignmentPolicyRuleNameAvailable(out availability, snapinVersion, names);
        }
    }
}
