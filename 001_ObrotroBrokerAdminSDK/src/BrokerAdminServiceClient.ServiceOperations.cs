/*
 * Forwards administrative calls to a remote broker service through a WCF client channel. Each
 * method passes its arguments unchanged and in declared order to the operation of the same name on
 * base.Channel, then returns the ReturnRecord that comes back. Out parameters are filled by that
 * channel call. The methods share no state in this part of the class apart from the channel that
 * ClientBase manages, and no method needs another to have run first. Nothing here catches
 * exceptions, so transport errors and service faults reach the caller directly; once a WCF channel
 * faults, this client instance cannot be reused.
 */
namespace Obrotro.Broker.Admin.SDK {
    using System;
    
    
    public partial class BrokerAdminServiceClient : System.ServiceModel.ClientBase<IBrokerAdminService>, IBrokerAdminService {
        
        /// <summary>
        /// The whole metadataMap goes in one call, and the target is chosen by name. The affected
        /// Tag objects come back through sdkObjects, and errorUniqueID is assigned by the same
        /// channel call. If the call throws, neither out value can be used.
        /// </summary>
        public ReturnRecord SetChbTagMetadataByName(out int errorUniqueID, out Tag[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbTagMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }

        /// <summary>
        /// Tags are chosen here by an int array of IDs, and errorUniqueID is reported as an int.
        /// Tag, controller and ConfiguredFTA operations use int, user, claim and zone preference
        /// operations use string, and delayed hosting power actions use long. In every case
        /// errorUniqueID has the same type as the elements of uniqueIDs.
        /// </summary>
        public ReturnRecord RemoveChbTagMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbTagMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        /// <summary>
        /// This by-name form takes a single name string in place of the ID array, and its parameter
        /// is spelled metadataname. The spelling does not change the forwarded call, because
        /// arguments are passed by position.
        /// </summary>
        public ReturnRecord RemoveChbTagMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbTagMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }

        /// <summary>
        /// propertyName and propertyValue are parallel arrays forwarded exactly as given. This
        /// method neither compares their lengths nor checks them for null, and the single resulting
        /// object comes back in sdkObject.
        /// </summary>
        public ReturnRecord NewChbUniversalClaim(out UniversalClaim sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbUniversalClaim(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        /// <summary>
        /// relationshipName and relatedObject are sent together with parameterNames and
        /// parameterValues, which form another pair of parallel arrays. The same argument shape
        /// repeats in the user, zone preference, ConfiguredFTA and delayed hosting power action
        /// removals below.
        /// </summary>
        public ReturnRecord RemoveChbUniversalClaimByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbUniversalClaimByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// Adding and removing users share one signature. A by-name call differs from its
        /// by-unique-id twin only by taking one name where the twin takes a string array.
        /// </summary>
        public ReturnRecord AddChbUserByName(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbUserByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// An empty uniqueIDs array is still sent, because nothing here returns early. What an
        /// empty list does is therefore up to the service.
        /// </summary>
        public ReturnRecord AddChbUserByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbUserByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// This has exactly the same parameter list as AddChbUserByName and differs only in the
        /// channel operation it calls. Calling one in place of the other still compiles without any
        /// error.
        /// </summary>
        public ReturnRecord RemoveChbUserByName(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbUserByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord RemoveChbUserByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbUserByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        /// <summary>
        /// valueHomeZoneUid is a non-nullable Guid, so it is sent even when setHomeZoneUid is
        /// false, and callers must always supply some Guid. The proxy forwards the flag without
        /// reading it.
        /// </summary>
        public ReturnRecord SetChbUserZonePreferenceByName(out string errorUniqueID, out UserZonePreference[] sdkObjects, System.Version snapinVersion, bool setHomeZoneUid, System.Guid valueHomeZoneUid, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbUserZonePreferenceByName(out errorUniqueID, out sdkObjects, snapinVersion, setHomeZoneUid, valueHomeZoneUid, origName, isSilent, loggingId);
        }
        
        /// <summary>
        /// This works like the by-name form, but the targets are a string array. origName in that
        /// method and uniqueIDs here occupy the same argument position.
        /// </summary>
        public ReturnRecord SetChbUserZonePreferenceByUniqueId(out string errorUniqueID, out UserZonePreference[] sdkObjects, System.Version snapinVersion, bool setHomeZoneUid, System.Guid valueHomeZoneUid, string[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbUserZonePreferenceByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setHomeZoneUid, valueHomeZoneUid, uniqueIDs, isSilent, loggingId);
        }
        
        /// <summary>
        /// This uses the same parallel property arrays as NewChbUniversalClaim, and the single
        /// result object comes back in sdkObject.
        /// </summary>
        public ReturnRecord NewChbUserZonePreference(out UserZonePreference sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbUserZonePreference(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbUserZonePreferenceByName(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbUserZonePreferenceByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbUserZonePreferenceByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbUserZonePreferenceByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// From here on, the Broker operations name their targets with objRefs, an
        /// SdkObjectReference array, in place of names or IDs. The array is passed unchanged, so a
        /// null array is forwarded as null.
        /// </summary>
        public ReturnRecord StartBrokerCatalogPvdImagePrepare(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StartBrokerCatalogPvdImagePrepare(snapinVersion, objRefs, loggingId);
        }
        
        /// <summary>
        /// Unlike most methods in this class, this one takes no loggingId. AppDiskUid is nullable,
        /// RetrieveReportContentsAsMht is a plain bool, and the reports arrive as an array in
        /// ReturnValue.
        /// </summary>
        public ReturnRecord GetBrokerDesktopGroupAnalysisReport(out AnalysisReport[] ReturnValue, System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> AppDiskUid, bool RetrieveReportContentsAsMht) {
            return base.Channel.GetBrokerDesktopGroupAnalysisReport(out ReturnValue, snapinVersion, objRefs, AppDiskUid, RetrieveReportContentsAsMht);
        }
        
        /// <summary>
        /// One MaintenanceMode value is sent for the whole objRefs array. Setting different values
        /// for different objects therefore needs separate calls.
        /// </summary>
        public ReturnRecord SetBrokerMachineMaintenanceMode(System.Version snapinVersion, SdkObjectReference[] objRefs, bool MaintenanceMode, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetBrokerMachineMaintenanceMode(snapinVersion, objRefs, MaintenanceMode, loggingId);
        }
        
        /// <summary>
        /// One CatalogUid is sent for all objRefs. It is a plain int, so this method cannot pass
        /// null.
        /// </summary>
        public ReturnRecord SetBrokerMachineCatalog(System.Version snapinVersion, SdkObjectReference[] objRefs, int CatalogUid, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetBrokerMachineCatalog(snapinVersion, objRefs, CatalogUid, loggingId);
        }
        
        public ReturnRecord StartBrokerMachinePvdImagePrepare(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StartBrokerMachinePvdImagePrepare(snapinVersion, objRefs, loggingId);
        }
        
        /// <summary>
        /// Duration is a required int, while WarningDuration and WarningRepeatInterval are
        /// nullable. A null in either is forwarded as null and is not replaced by a default here.
        /// </summary>
        public ReturnRecord StartBrokerRebootCycle(out RebootCycle[] ReturnValue, System.Version snapinVersion, SdkObjectReference[] objRefs, int Duration, string WarningTitle, string WarningMessage, System.Nullable<int> WarningDuration, System.Nullable<int> WarningRepeatInterval, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StartBrokerRebootCycle(out ReturnValue, snapinVersion, objRefs, Duration, WarningTitle, WarningMessage, WarningDuration, WarningRepeatInterval, loggingId);
        }
        
        /// <summary>
        /// This takes the same warning arguments as StartBrokerRebootCycle, plus RestrictToTagUid
        /// and IgnoreMaintenanceMode, but at different positions. Arguments must not be copied
        /// between the two calls by position.
        /// </summary>
        public ReturnRecord StartBrokerDesktopGroupRebootCycle(out RebootCycle[] ReturnValue, System.Version snapinVersion, SdkObjectReference[] objRefs, int Duration, System.Nullable<int> RestrictToTagUid, string WarningTitle, string WarningMessage, System.Nullable<int> WarningDuration, System.Nullable<int> WarningRepeatInterval, bool IgnoreMaintenanceMode, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StartBrokerDesktopGroupRebootCycle(out ReturnValue, snapinVersion, objRefs, Duration, RestrictToTagUid, WarningTitle, WarningMessage, WarningDuration, WarningRepeatInterval, IgnoreMaintenanceMode, loggingId);
        }
        
        /// <summary>
        /// The natural reboot cycle methods take only snapinVersion, objRefs and loggingId, with no
        /// timing or warning arguments.
        /// </summary>
        public ReturnRecord StartBrokerNaturalRebootCycle(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StartBrokerNaturalRebootCycle(snapinVersion, objRefs, loggingId);
        }
                
        public ReturnRecord StartBrokerNaturalDesktopGroupRebootCycle(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StartBrokerNaturalDesktopGroupRebootCycle(snapinVersion, objRefs, loggingId);
        }
        
        public ReturnRecord StopBrokerRebootCycle(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StopBrokerRebootCycle(snapinVersion, objRefs, loggingId);
        }
        
        /// <summary>
        /// DisconnectBrokerSession and StopBrokerSession have exactly the same parameter list, so
        /// the compiler cannot catch a call to the wrong one.
        /// </summary>
        public ReturnRecord DisconnectBrokerSession(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.DisconnectBrokerSession(snapinVersion, objRefs, loggingId);
        }
        
        public ReturnRecord StopBrokerSession(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StopBrokerSession(snapinVersion, objRefs, loggingId);
        }
        
        /// <summary>
        /// This takes only snapinVersion. It returns status as a string and extra details as a
        /// string-to-string dictionary, both assigned by the channel call.
        /// </summary>
        public ReturnRecord GetServiceStatus(out string status, out System.Collections.Generic.Dictionary<string, string> extraInfo, System.Version snapinVersion) {
            return base.Channel.GetServiceStatus(out status, out extraInfo, snapinVersion);
        }
        
        public ReturnRecord GetHypervisorConnectionStatus(out HypervisorConnectionStatus[] connections, System.Version snapinVersion) {
            return base.Channel.GetHypervisorConnectionStatus(out connections, snapinVersion);
        }
        
        /// <summary>
        /// fromDate is a string and is not parsed here, so its format is whatever the service
        /// accepts. daySpan is an int forwarded without a range check, so zero or negative values
        /// reach the service unchanged.
        /// </summary>
        public ReturnRecord GetProjectedAutoscaleMachines(out ProjectedAutoscaleMachines projectedAutoscaleMachines, System.Version snapinVersion, int desktopGroupUid, string fromDate, int daySpan) {
            return base.Channel.GetProjectedAutoscaleMachines(out projectedAutoscaleMachines, snapinVersion, desktopGroupUid, fromDate, daySpan);
        }
        
        public ReturnRecord GetDBConnection(out string dbConnection, System.Version snapinVersion) {
            return base.Channel.GetDBConnection(out dbConnection, snapinVersion);
        }
        
        /// <summary>
        /// The script type, database name, service group name, the isLocalDb flag and sidString are
        /// passed as separate arguments here. GetDBSchemaUsingConfiguration below takes one
        /// SchemaConfiguration object instead, and both return a string through schema.
        /// </summary>
        public ReturnRecord GetDBSchema(out string schema, System.Version snapinVersion, string scriptType, string databaseName, string serviceGroupName, bool isLocalDb, string sidString) {
            return base.Channel.GetDBSchema(out schema, snapinVersion, scriptType, databaseName, serviceGroupName, isLocalDb, sidString);
        }
        
        public ReturnRecord GetDBSchemaUsingConfiguration(out string schema, System.Version snapinVersion, SchemaConfiguration schemaConfiguration) {
            return base.Channel.GetDBSchemaUsingConfiguration(out schema, snapinVersion, schemaConfiguration);
        }
        
        /// <summary>
        /// The four include flags are independent bools sent as given. Even with all four false,
        /// the request is still sent.
        /// </summary>
        public ReturnRecord GetPossibleDbVersions(out System.Version[] versions, System.Version snapinVersion, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable) {
            return base.Channel.GetPossibleDbVersions(out versions, snapinVersion, includeCurrent, includeUpgrades, includeDowngrades, includeUnreachable);
        }
        
        /// <summary>
        /// A single call returns three outputs: schema and the needsExclusive and canUndo flags.
        /// targetVersion is a System.Version and isAzureDatabase is a plain bool.
        /// </summary>
        public ReturnRecord GetDBVersionChangeScript(out string schema, out bool needsExclusive, out bool canUndo, System.Version snapinVersion, string databaseName, System.Version targetVersion, bool isAzureDatabase) {
            return base.Channel.GetDBVersionChangeScript(out schema, out needsExclusive, out canUndo, snapinVersion, databaseName, targetVersion, isAzureDatabase);
        }
        
        /// <summary>
        /// policyData is a raw byte array passed through without inspection. cmdletName appears on
        /// only some operations in this class, and wherever it appears it is the last parameter.
        /// </summary>
        public ReturnRecord WritePolicyData(System.Version snapinVersion, byte[] policyData, bool isBlobOnly, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.WritePolicyData(snapinVersion, policyData, isBlobOnly, loggingId, cmdletName);
        }
        
        /// <summary>
        /// policySetGuid is nullable and is forwarded as null when null. The bytes come back in
        /// blobBytes.
        /// </summary>
        public ReturnRecord ReadPolicyData(out byte[] blobBytes, System.Version snapinVersion, System.Nullable<System.Guid> policySetGuid) {
            return base.Channel.ReadPolicyData(out blobBytes, snapinVersion, policySetGuid);
        }
        
        public ReturnRecord WritePolicyTemplates(System.Version snapinVersion, byte[] templates, System.Nullable<int> version, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.WritePolicyTemplates(snapinVersion, templates, version, loggingId, cmdletName);
        }
        
        /// <summary>
        /// WritePolicyTemplates takes version as a nullable int, but this read returns version as a
        /// plain int along with the bytes. withData is forwarded as given.
        /// </summary>
        public ReturnRecord ReadPolicyTemplates(out byte[] templates, out int version, System.Version snapinVersion, bool withData) {
            return base.Channel.ReadPolicyTemplates(out templates, out version, snapinVersion, withData);
        }
        
        /// <summary>
        /// Unlike NewChbUniversalClaim, this method names its arrays propertyNames and
        /// propertyValues in the plural and also takes cmdletName.
        /// </summary>
        public ReturnRecord NewChbConfiguredFTA(out ConfiguredFTA sdkObject, System.Version snapinVersion, string[] propertyNames, object[] propertyValues, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.NewChbConfiguredFTA(out sdkObject, snapinVersion, propertyNames, propertyValues, loggingId, cmdletName);
        }
        
        /// <summary>
        /// The int array is named appDesktopUids here and appDesktopGroupUids in RemoveImportedFTA.
        /// Since the proxy only forwards, the difference in names has no effect at this level.
        /// </summary>
        public ReturnRecord UpdateImportedFTA(System.Version snapinVersion, int[] appDesktopUids, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.UpdateImportedFTA(snapinVersion, appDesktopUids, loggingId, cmdletName);
        }

        public ReturnRecord RemoveImportedFTA(System.Version snapinVersion, int[] appDesktopGroupUids, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.RemoveImportedFTA(snapinVersion, appDesktopGroupUids, loggingId, cmdletName);
        }

        /// <summary>
        /// machines, users and purge are three independent flags. unusedFor is a nullable TimeSpan,
        /// and machine and user are single strings; all are sent as given, in the order of the
        /// signature.
        /// </summary>
        public ReturnRecord UpdateNameCache(System.Version snapinVersion, bool machines, bool users, bool purge, System.Nullable<System.TimeSpan> unusedFor, string machine, string user) {
            return base.Channel.UpdateNameCache(snapinVersion, machines, users, purge, unusedFor, machine, user);
        }
        
        /// <summary>
        /// This takes nothing but snapinVersion, as do ResetBrokerEnabledFeatureList,
        /// RemoveLocalDb, RemoveImportDb and ResetLhcDbInstance.
        /// </summary>
        public ReturnRecord UpdateScopeCache(System.Version snapinVersion) {
            return base.Channel.UpdateScopeCache(snapinVersion);
        }
        
        public ReturnRecord NewUser(out User user, System.Version snapinVersion, string name) {
            return base.Channel.NewUser(out user, snapinVersion, name);
        }
        
        /// <summary>
        /// hypervisorConnectionUid is a plain int, and no loggingId is passed.
        /// </summary>
        public ReturnRecord ResetHypervisorConnection(System.Version snapinVersion, int hypervisorConnectionUid) {
            return base.Channel.ResetHypervisorConnection(snapinVersion, hypervisorConnectionUid);
        }
        
        /// <summary>
        /// port is a nullable int forwarded as is, so null stays null. The result text comes back
        /// in testResult alongside the ReturnRecord.
        /// </summary>
        public ReturnRecord TestLicenseServer(out string testResult, System.Version snapinVersion, string computerName, System.Nullable<int> port) {
            return base.Channel.TestLicenseServer(out testResult, snapinVersion, computerName, port);
        }
        
        public ReturnRecord GetBrokerServiceAddedCapability(out string[] capabilities, System.Version snapinVersion) {
            return base.Channel.GetBrokerServiceAddedCapability(out capabilities, snapinVersion);
        }
        
        public ReturnRecord ResetBrokerLicensingConnection(System.Version snapinVersion, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.ResetBrokerLicensingConnection(snapinVersion, loggingId, cmdletName);
        }
        
        public ReturnRecord ResetBrokerEnabledFeatureList(System.Version snapinVersion) {
            return base.Channel.ResetBrokerEnabledFeatureList(snapinVersion);
        }
        
        public ReturnRecord GetMachineStartMenuShortcuts(out StartMenuShortcut[] apps, System.Version snapinVersion, string machineName) {
            return base.Channel.GetMachineStartMenuShortcuts(out apps, snapinVersion, machineName);
        }
        
        /// <summary>
        /// encodedIconData comes back as the string the channel returns, and this method does not
        /// decode it. path is forwarded along with machineName.
        /// </summary>
        public ReturnRecord GetMachineStartMenuShortcutIcon(out string encodedIconData, System.Version snapinVersion, string machineName, string path) {
            return base.Channel.GetMachineStartMenuShortcutIcon(out encodedIconData, snapinVersion, machineName, path);
        }
        
        /// <summary>
        /// One call returns a requestId and one chunk of bytes, while existingRequestId,
        /// existingImportScriptId and existingConfigLastChangeTime are inputs. This method does not
        /// store the returned requestId, so a caller that needs it on a later call must keep it and
        /// pass it back.
        /// </summary>
        public ReturnRecord ExportConfigurationZip(out System.Guid requestId, out byte[] chunk, System.Version snapinVersion, System.Version targetBrokerVersion, string existingImportScriptId, string existingConfigLastChangeTime, System.Guid existingRequestId) {
            return base.Channel.ExportConfigurationZip(out requestId, out chunk, snapinVersion, targetBrokerVersion, existingImportScriptId, existingConfigLastChangeTime, existingRequestId);
        }
        
        /// <summary>
        /// configuration is a single string sent unchanged, and the proxy does not validate it.
        /// </summary>
        public ReturnRecord SetConfiguration(System.Version snapinVersion, string configuration) {
            return base.Channel.SetConfiguration(snapinVersion, configuration);
        }
        
        /// <summary>
        /// NewLocalDb, NewImportDb and RenameImportDb each return a connection string through an
        /// out parameter. RemoveLocalDb and RemoveImportDb return only the ReturnRecord.
        /// </summary>
        public ReturnRecord NewLocalDb(out string connectionString, System.Version snapinVersion) {
            return base.Channel.NewLocalDb(out connectionString, snapinVersion);
        }
        
        public ReturnRecord RemoveLocalDb(System.Version snapinVersion) {
            return base.Channel.RemoveLocalDb(snapinVersion);
        }
        
        public ReturnRecord NewImportDb(out string connectionString, System.Version snapinVersion) {
            return base.Channel.NewImportDb(out connectionString, snapinVersion);
        }
        
        public ReturnRecord RemoveImportDb(System.Version snapinVersion) {
            return base.Channel.RemoveImportDb(snapinVersion);
        }
        
        public ReturnRecord RenameImportDb(out string connectionString, System.Version snapinVersion) {
            return base.Channel.RenameImportDb(out connectionString, snapinVersion);
        }
        
        public ReturnRecord ResetLhcDbInstance(System.Version snapinVersion) {
            return base.Channel.ResetLhcDbInstance(snapinVersion);
        }
        
        /// <summary>
        /// The new key comes back as a plain string in xmlServiceKey, and this method neither keeps
        /// nor logs it.
        /// </summary>
        public ReturnRecord NewXmlServiceKey(out string xmlServiceKey, System.Version snapinVersion) {
            return base.Channel.NewXmlServiceKey(out xmlServiceKey, snapinVersion);
        }
        
        /// <summary>
        /// objectsToClean is a BrokerCacheObjects value passed unchanged along with loggingId and
        /// cmdletName.
        /// </summary>
        public ReturnRecord UpdateBrokerLocalLeaseCache(System.Version snapinVersion, BrokerCacheObjects objectsToClean, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.UpdateBrokerLocalLeaseCache(snapinVersion, objectsToClean, loggingId, cmdletName);
        }
        
        /// <summary>
        /// policyGuids is sent as an array, so the service receives the elements in the caller's
        /// order. policySetGuid is nullable and is forwarded as null when null.
        /// </summary>
        public ReturnRecord RankChbGpoPolicies(System.Version snapinVersion, System.Nullable<System.Guid> policySetGuid, System.Guid[] policyGuids, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.RankChbGpoPolicies(snapinVersion, policySetGuid, policyGuids, loggingId, cmdletName);
        }
        
        public ReturnRecord UpdateGpoPolicySetBlob(System.Version snapinVersion, System.Guid policySetGuid) {
            return base.Channel.UpdateGpoPolicySetBlob(snapinVersion, policySetGuid);
        }
        
        /// <summary>
        /// The result comes back in chbPolicySet, and withFilters is a bool forwarded as given.
        /// </summary>
        public ReturnRecord CopyGpoPolicySet(out GpoPolicySet chbPolicySet, System.Version snapinVersion, System.Guid policySetGuid, string name, bool withFilters, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.CopyGpoPolicySet(out chbPolicySet, snapinVersion, policySetGuid, name, withFilters, loggingId, cmdletName);
        }
        
        /// <summary>
        /// EnableGpoPolicy and DisableGpoPolicy have the same parameter list, so a call to the
        /// wrong one still compiles.
        /// </summary>
        public ReturnRecord EnableGpoPolicy(System.Version snapinVersion, System.Guid[] policyGuids, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.EnableGpoPolicy(snapinVersion, policyGuids, loggingId, cmdletName);
        }
        
        public ReturnRecord DisableGpoPolicy(System.Version snapinVersion, System.Guid[] policyGuids, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.DisableGpoPolicy(snapinVersion, policyGuids, loggingId, cmdletName);
        }
        
        /// <summary>
        /// toPolicySet is a single non-nullable Guid, while CopyGpoPolicy below takes toPolicySets
        /// as an array.
        /// </summary>
        public ReturnRecord MoveGpoPolicy(System.Version snapinVersion, System.Guid toPolicySet, System.Guid[] policyGuids, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.MoveGpoPolicy(snapinVersion, toPolicySet, policyGuids, loggingId, cmdletName);
        }
        
        public ReturnRecord CopyGpoPolicy(System.Version snapinVersion, System.Guid[] policyGuids, System.Guid[] toPolicySets, bool withFilters, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.CopyGpoPolicy(snapinVersion, policyGuids, toPolicySets, withFilters, loggingId, cmdletName);
        }
        
        /// <summary>
        /// piiData comes back as a ValueTuple of two string arrays, and the proxy neither pairs nor
        /// filters them.
        /// </summary>
        public ReturnRecord ExportPiiData(out System.ValueTuple<string[],string[]> piiData, System.Version snapinVersion) {
            return base.Channel.ExportPiiData(out piiData, snapinVersion);
        }
        
        /// <summary>
        /// ConfiguredFTA removal uses int IDs and an int errorUniqueID, while NewChbConfiguredFTA
        /// above returns a single ConfiguredFTA object.
        /// </summary>
        public ReturnRecord RemoveChbConfiguredFTAByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbConfiguredFTAByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// Controller metadata follows the same pattern as the tag metadata methods at the top,
        /// with Controller objects returned in sdkObjects.
        /// </summary>
        public ReturnRecord SetChbControllerMetadataByUniqueId(out int errorUniqueID, out Controller[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbControllerMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbControllerMetadataByName(out int errorUniqueID, out Controller[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbControllerMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbControllerMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbControllerMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbControllerMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbControllerMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        /// <summary>
        /// The new object comes back in sdkObject. Both removals of delayed hosting power actions
        /// below report errorUniqueID as a long.
        /// </summary>
        public ReturnRecord NewChbDelayedHostingPowerAction(out DelayedHostingPowerAction sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbDelayedHostingPowerAction(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbDelayedHostingPowerActionByName(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbDelayedHostingPowerActionByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        /// <summary>
        /// A long[] is required here. C# converts a single int to long implicitly, but not an int[]
        /// to a long[], so callers holding int IDs must build a new array.
        /// </summary>
        public ReturnRecord RemoveChbDelayedHostingPowerActionByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbDelayedHostingPowerActionByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
    }
}
