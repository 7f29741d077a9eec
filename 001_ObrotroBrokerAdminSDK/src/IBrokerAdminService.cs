namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    // The broker admin service contract, derived from the operations of BrokerAdminServiceClient and
    // those the cmdlets call directly, with the contract attributes of the V1 IBrokerAdminService.
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "Obrotro.Broker.Admin.SDK.IBrokerAdminService")]
    [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
    public interface IBrokerAdminService
    {
        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbTagMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbTagMetadataByNameResponse")]
        ReturnRecord SetChbTagMetadataByName(out int errorUniqueID, out Tag[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbTagMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbTagMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbTagMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbTagMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbTagMetadataByNameResponse")]
        ReturnRecord RemoveChbTagMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbUniversalClaim", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbUniversalClaimResponse")]
        ReturnRecord NewChbUniversalClaim(out UniversalClaim sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbUniversalClaimByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbUniversalClaimByUniqueIdResponse")]
        ReturnRecord RemoveChbUniversalClaimByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbUserByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbUserByNameResponse")]
        ReturnRecord AddChbUserByName(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbUserByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbUserByUniqueIdResponse")]
        ReturnRecord AddChbUserByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbUserByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbUserByNameResponse")]
        ReturnRecord RemoveChbUserByName(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbUserByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbUserByUniqueIdResponse")]
        ReturnRecord RemoveChbUserByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbUserZonePreferenceByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbUserZonePreferenceByNameResponse")]
        ReturnRecord SetChbUserZonePreferenceByName(out string errorUniqueID, out UserZonePreference[] sdkObjects, System.Version snapinVersion, bool setHomeZoneUid, System.Guid valueHomeZoneUid, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbUserZonePreferenceByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbUserZonePreferenceByUniqueIdResponse")]
        ReturnRecord SetChbUserZonePreferenceByUniqueId(out string errorUniqueID, out UserZonePreference[] sdkObjects, System.Version snapinVersion, bool setHomeZoneUid, System.Guid valueHomeZoneUid, string[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbUserZonePreference", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbUserZonePreferenceResponse")]
        ReturnRecord NewChbUserZonePreference(out UserZonePreference sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbUserZonePreferenceByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbUserZonePreferenceByNameResponse")]
        ReturnRecord RemoveChbUserZonePreferenceByName(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbUserZonePreferenceByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbUserZonePreferenceByUniqueIdResponse")]
        ReturnRecord RemoveChbUserZonePreferenceByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StartBrokerCatalogPvdImagePrepare", ReplyAction = "http://tempuri.org/IBrokerAdminService/StartBrokerCatalogPvdImagePrepareResponse")]
        ReturnRecord StartBrokerCatalogPvdImagePrepare(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetBrokerDesktopGroupAnalysisReport", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetBrokerDesktopGroupAnalysisReportResponse")]
        ReturnRecord GetBrokerDesktopGroupAnalysisReport(out AnalysisReport[] ReturnValue, System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> AppDiskUid, bool RetrieveReportContentsAsMht);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetBrokerMachineMaintenanceMode", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetBrokerMachineMaintenanceModeResponse")]
        ReturnRecord SetBrokerMachineMaintenanceMode(System.Version snapinVersion, SdkObjectReference[] objRefs, bool MaintenanceMode, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetBrokerMachineCatalog", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetBrokerMachineCatalogResponse")]
        ReturnRecord SetBrokerMachineCatalog(System.Version snapinVersion, SdkObjectReference[] objRefs, int CatalogUid, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StartBrokerMachinePvdImagePrepare", ReplyAction = "http://tempuri.org/IBrokerAdminService/StartBrokerMachinePvdImagePrepareResponse")]
        ReturnRecord StartBrokerMachinePvdImagePrepare(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StartBrokerRebootCycle", ReplyAction = "http://tempuri.org/IBrokerAdminService/StartBrokerRebootCycleResponse")]
        ReturnRecord StartBrokerRebootCycle(out RebootCycle[] ReturnValue, System.Version snapinVersion, SdkObjectReference[] objRefs, int Duration, string WarningTitle, string WarningMessage, System.Nullable<int> WarningDuration, System.Nullable<int> WarningRepeatInterval, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StartBrokerDesktopGroupRebootCycle", ReplyAction = "http://tempuri.org/IBrokerAdminService/StartBrokerDesktopGroupRebootCycleResponse")]
        ReturnRecord StartBrokerDesktopGroupRebootCycle(out RebootCycle[] ReturnValue, System.Version snapinVersion, SdkObjectReference[] objRefs, int Duration, System.Nullable<int> RestrictToTagUid, string WarningTitle, string WarningMessage, System.Nullable<int> WarningDuration, System.Nullable<int> WarningRepeatInterval, bool IgnoreMaintenanceMode, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StartBrokerNaturalRebootCycle", ReplyAction = "http://tempuri.org/IBrokerAdminService/StartBrokerNaturalRebootCycleResponse")]
        ReturnRecord StartBrokerNaturalRebootCycle(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StartBrokerNaturalDesktopGroupRebootCycle", ReplyAction = "http://tempuri.org/IBrokerAdminService/StartBrokerNaturalDesktopGroupRebootCycleResponse")]
        ReturnRecord StartBrokerNaturalDesktopGroupRebootCycle(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StopBrokerRebootCycle", ReplyAction = "http://tempuri.org/IBrokerAdminService/StopBrokerRebootCycleResponse")]
        ReturnRecord StopBrokerRebootCycle(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/DisconnectBrokerSession", ReplyAction = "http://tempuri.org/IBrokerAdminService/DisconnectBrokerSessionResponse")]
        ReturnRecord DisconnectBrokerSession(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StopBrokerSession", ReplyAction = "http://tempuri.org/IBrokerAdminService/StopBrokerSessionResponse")]
        ReturnRecord StopBrokerSession(System.Version snapinVersion, SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetServiceStatus", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetServiceStatusResponse")]
        ReturnRecord GetServiceStatus(out string status, out System.Collections.Generic.Dictionary<string, string> extraInfo, System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetHypervisorConnectionStatus", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetHypervisorConnectionStatusResponse")]
        ReturnRecord GetHypervisorConnectionStatus(out HypervisorConnectionStatus[] connections, System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetProjectedAutoscaleMachines", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetProjectedAutoscaleMachinesResponse")]
        ReturnRecord GetProjectedAutoscaleMachines(out ProjectedAutoscaleMachines projectedAutoscaleMachines, System.Version snapinVersion, int desktopGroupUid, string fromDate, int daySpan);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetDBConnection", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetDBConnectionResponse")]
        ReturnRecord GetDBConnection(out string dbConnection, System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetDBSchema", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetDBSchemaResponse")]
        ReturnRecord GetDBSchema(out string schema, System.Version snapinVersion, string scriptType, string databaseName, string serviceGroupName, bool isLocalDb, string sidString);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetDBSchemaUsingConfiguration", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetDBSchemaUsingConfigurationResponse")]
        ReturnRecord GetDBSchemaUsingConfiguration(out string schema, System.Version snapinVersion, SchemaConfiguration schemaConfiguration);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetPossibleDbVersions", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetPossibleDbVersionsResponse")]
        ReturnRecord GetPossibleDbVersions(out System.Version[] versions, System.Version snapinVersion, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetDBVersionChangeScript", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetDBVersionChangeScriptResponse")]
        ReturnRecord GetDBVersionChangeScript(out string schema, out bool needsExclusive, out bool canUndo, System.Version snapinVersion, string databaseName, System.Version targetVersion, bool isAzureDatabase);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/WritePolicyData", ReplyAction = "http://tempuri.org/IBrokerAdminService/WritePolicyDataResponse")]
        ReturnRecord WritePolicyData(System.Version snapinVersion, byte[] policyData, bool isBlobOnly, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ReadPolicyData", ReplyAction = "http://tempuri.org/IBrokerAdminService/ReadPolicyDataResponse")]
        ReturnRecord ReadPolicyData(out byte[] blobBytes, System.Version snapinVersion, System.Nullable<System.Guid> policySetGuid);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/WritePolicyTemplates", ReplyAction = "http://tempuri.org/IBrokerAdminService/WritePolicyTemplatesResponse")]
        ReturnRecord WritePolicyTemplates(System.Version snapinVersion, byte[] templates, System.Nullable<int> version, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ReadPolicyTemplates", ReplyAction = "http://tempuri.org/IBrokerAdminService/ReadPolicyTemplatesResponse")]
        ReturnRecord ReadPolicyTemplates(out byte[] templates, out int version, System.Version snapinVersion, bool withData);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbConfiguredFTA", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbConfiguredFTAResponse")]
        ReturnRecord NewChbConfiguredFTA(out ConfiguredFTA sdkObject, System.Version snapinVersion, string[] propertyNames, object[] propertyValues, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/UpdateImportedFTA", ReplyAction = "http://tempuri.org/IBrokerAdminService/UpdateImportedFTAResponse")]
        ReturnRecord UpdateImportedFTA(System.Version snapinVersion, int[] appDesktopUids, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveImportedFTA", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveImportedFTAResponse")]
        ReturnRecord RemoveImportedFTA(System.Version snapinVersion, int[] appDesktopGroupUids, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/UpdateNameCache", ReplyAction = "http://tempuri.org/IBrokerAdminService/UpdateNameCacheResponse")]
        ReturnRecord UpdateNameCache(System.Version snapinVersion, bool machines, bool users, bool purge, System.Nullable<System.TimeSpan> unusedFor, string machine, string user);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/UpdateScopeCache", ReplyAction = "http://tempuri.org/IBrokerAdminService/UpdateScopeCacheResponse")]
        ReturnRecord UpdateScopeCache(System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewUser", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewUserResponse")]
        ReturnRecord NewUser(out User user, System.Version snapinVersion, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ResetHypervisorConnection", ReplyAction = "http://tempuri.org/IBrokerAdminService/ResetHypervisorConnectionResponse")]
        ReturnRecord ResetHypervisorConnection(System.Version snapinVersion, int hypervisorConnectionUid);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestLicenseServer", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestLicenseServerResponse")]
        ReturnRecord TestLicenseServer(out string testResult, System.Version snapinVersion, string computerName, System.Nullable<int> port);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetBrokerServiceAddedCapability", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetBrokerServiceAddedCapabilityResponse")]
        ReturnRecord GetBrokerServiceAddedCapability(out string[] capabilities, System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ResetBrokerLicensingConnection", ReplyAction = "http://tempuri.org/IBrokerAdminService/ResetBrokerLicensingConnectionResponse")]
        ReturnRecord ResetBrokerLicensingConnection(System.Version snapinVersion, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ResetBrokerEnabledFeatureList", ReplyAction = "http://tempuri.org/IBrokerAdminService/ResetBrokerEnabledFeatureListResponse")]
        ReturnRecord ResetBrokerEnabledFeatureList(System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetMachineStartMenuShortcuts", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetMachineStartMenuShortcutsResponse")]
        ReturnRecord GetMachineStartMenuShortcuts(out StartMenuShortcut[] apps, System.Version snapinVersion, string machineName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetMachineStartMenuShortcutIcon", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetMachineStartMenuShortcutIconResponse")]
        ReturnRecord GetMachineStartMenuShortcutIcon(out string encodedIconData, System.Version snapinVersion, string machineName, string path);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ExportConfigurationZip", ReplyAction = "http://tempuri.org/IBrokerAdminService/ExportConfigurationZipResponse")]
        ReturnRecord ExportConfigurationZip(out System.Guid requestId, out byte[] chunk, System.Version snapinVersion, System.Version targetBrokerVersion, string existingImportScriptId, string existingConfigLastChangeTime, System.Guid existingRequestId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetConfiguration", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetConfigurationResponse")]
        ReturnRecord SetConfiguration(System.Version snapinVersion, string configuration);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewLocalDb", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewLocalDbResponse")]
        ReturnRecord NewLocalDb(out string connectionString, System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveLocalDb", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveLocalDbResponse")]
        ReturnRecord RemoveLocalDb(System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewImportDb", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewImportDbResponse")]
        ReturnRecord NewImportDb(out string connectionString, System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveImportDb", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveImportDbResponse")]
        ReturnRecord RemoveImportDb(System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RenameImportDb", ReplyAction = "http://tempuri.org/IBrokerAdminService/RenameImportDbResponse")]
        ReturnRecord RenameImportDb(out string connectionString, System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ResetLhcDbInstance", ReplyAction = "http://tempuri.org/IBrokerAdminService/ResetLhcDbInstanceResponse")]
        ReturnRecord ResetLhcDbInstance(System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewXmlServiceKey", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewXmlServiceKeyResponse")]
        ReturnRecord NewXmlServiceKey(out string xmlServiceKey, System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/UpdateBrokerLocalLeaseCache", ReplyAction = "http://tempuri.org/IBrokerAdminService/UpdateBrokerLocalLeaseCacheResponse")]
        ReturnRecord UpdateBrokerLocalLeaseCache(System.Version snapinVersion, BrokerCacheObjects objectsToClean, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RankChbGpoPolicies", ReplyAction = "http://tempuri.org/IBrokerAdminService/RankChbGpoPoliciesResponse")]
        ReturnRecord RankChbGpoPolicies(System.Version snapinVersion, System.Nullable<System.Guid> policySetGuid, System.Guid[] policyGuids, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/UpdateGpoPolicySetBlob", ReplyAction = "http://tempuri.org/IBrokerAdminService/UpdateGpoPolicySetBlobResponse")]
        ReturnRecord UpdateGpoPolicySetBlob(System.Version snapinVersion, System.Guid policySetGuid);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/CopyGpoPolicySet", ReplyAction = "http://tempuri.org/IBrokerAdminService/CopyGpoPolicySetResponse")]
        ReturnRecord CopyGpoPolicySet(out GpoPolicySet chbPolicySet, System.Version snapinVersion, System.Guid policySetGuid, string name, bool withFilters, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/EnableGpoPolicy", ReplyAction = "http://tempuri.org/IBrokerAdminService/EnableGpoPolicyResponse")]
        ReturnRecord EnableGpoPolicy(System.Version snapinVersion, System.Guid[] policyGuids, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/DisableGpoPolicy", ReplyAction = "http://tempuri.org/IBrokerAdminService/DisableGpoPolicyResponse")]
        ReturnRecord DisableGpoPolicy(System.Version snapinVersion, System.Guid[] policyGuids, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/MoveGpoPolicy", ReplyAction = "http://tempuri.org/IBrokerAdminService/MoveGpoPolicyResponse")]
        ReturnRecord MoveGpoPolicy(System.Version snapinVersion, System.Guid toPolicySet, System.Guid[] policyGuids, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/CopyGpoPolicy", ReplyAction = "http://tempuri.org/IBrokerAdminService/CopyGpoPolicyResponse")]
        ReturnRecord CopyGpoPolicy(System.Version snapinVersion, System.Guid[] policyGuids, System.Guid[] toPolicySets, bool withFilters, System.Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ExportPiiData", ReplyAction = "http://tempuri.org/IBrokerAdminService/ExportPiiDataResponse")]
        ReturnRecord ExportPiiData(out System.ValueTuple<string[],string[]> piiData, System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbConfiguredFTAByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbConfiguredFTAByUniqueIdResponse")]
        ReturnRecord RemoveChbConfiguredFTAByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbControllerMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbControllerMetadataByUniqueIdResponse")]
        ReturnRecord SetChbControllerMetadataByUniqueId(out int errorUniqueID, out Controller[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbControllerMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbControllerMetadataByNameResponse")]
        ReturnRecord SetChbControllerMetadataByName(out int errorUniqueID, out Controller[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbControllerMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbControllerMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbControllerMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbControllerMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbControllerMetadataByNameResponse")]
        ReturnRecord RemoveChbControllerMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbDelayedHostingPowerAction", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbDelayedHostingPowerActionResponse")]
        ReturnRecord NewChbDelayedHostingPowerAction(out DelayedHostingPowerAction sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbDelayedHostingPowerActionByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbDelayedHostingPowerActionByNameResponse")]
        ReturnRecord RemoveChbDelayedHostingPowerActionByName(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbDelayedHostingPowerActionByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbDelayedHostingPowerActionByUniqueIdResponse")]
        ReturnRecord RemoveChbDelayedHostingPowerActionByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupByNameResponse")]
        ReturnRecord SetChbDesktopGroupByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.DesktopGroup[] sdkObjects, System.Version snapinVersion, bool setAllowReconnectInMaintenanceMode, bool valueAllowReconnectInMaintenanceMode, bool setAppDisks, System.Guid[] valueAppDisks, bool setAppProtectionKeyLoggingRequired, bool valueAppProtectionKeyLoggingRequired, bool setAppProtectionScreenCaptureRequired, bool valueAppProtectionScreenCaptureRequired, bool setAutomaticPowerOnForAssigned, bool valueAutomaticPowerOnForAssigned, bool setAutomaticPowerOnForAssignedDuringPeak, bool valueAutomaticPowerOnForAssignedDuringPeak, bool setAutomaticRestartForUntaggedMachines, bool valueAutomaticRestartForUntaggedMachines, bool setAutoscaleLogOffReminderEnabled, bool valueAutoscaleLogOffReminderEnabled, bool setAutoscaleLogOffReminderIntervalSecondsOffPeak, int valueAutoscaleLogOffReminderIntervalSecondsOffPeak, bool setAutoscaleLogOffReminderIntervalSecondsPeak, int valueAutoscaleLogOffReminderIntervalSecondsPeak, bool setAutoscaleLogOffReminderMessage, string valueAutoscaleLogOffReminderMessage, bool setAutoscaleLogOffReminderTitle, string valueAutoscaleLogOffReminderTitle, bool setAutoscaleLogOffWarningMessage, string valueAutoscaleLogOffWarningMessage, bool setAutoscaleLogOffWarningTitle, string valueAutoscaleLogOffWarningTitle, bool setAutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak, int valueAutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak, bool setAutoscaleMaxSecondsBeforeForcedLogOffDuringPeak, int valueAutoscaleMaxSecondsBeforeForcedLogOffDuringPeak, bool setAutoscalingEnabled, bool valueAutoscalingEnabled, bool setColorDepth, Obrotro.Broker.Admin.SDK.ColorDepth valueColorDepth, bool setDeliveryType, Obrotro.Broker.Admin.SDK.DeliveryType valueDeliveryType, bool setDescription, string valueDescription, bool setDisconnectOffPeakIdleSessionAfterSeconds, int valueDisconnectOffPeakIdleSessionAfterSeconds, bool setDisconnectPeakIdleSessionAfterSeconds, int valueDisconnectPeakIdleSessionAfterSeconds, bool setEnabled, bool valueEnabled, bool setIconUid, int valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setIsRemotePC, bool valueIsRemotePC, bool setLicenseModel, System.Nullable<Obrotro.Broker.Admin.SDK.LicenseModel> valueLicenseModel, bool setLogoffOffPeakDisconnectedSessionAfterSeconds, int valueLogoffOffPeakDisconnectedSessionAfterSeconds, bool setLogoffPeakDisconnectedSessionAfterSeconds, int valueLogoffPeakDisconnectedSessionAfterSeconds, bool setMachineCost, decimal valueMachineCost, bool setMachineLogOnType, System.Nullable<Obrotro.Broker.Admin.SDK.MachineLogOnType> valueMachineLogOnType, bool setMinimumFunctionalLevel, Obrotro.Broker.Admin.SDK.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setOffPeakBufferSizePercent, int valueOffPeakBufferSizePercent, bool setOffPeakDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valueOffPeakDisconnectAction, bool setOffPeakDisconnectTimeout, int valueOffPeakDisconnectTimeout, bool setOffPeakExtendedDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valueOffPeakExtendedDisconnectAction, bool setOffPeakExtendedDisconnectTimeout, int valueOffPeakExtendedDisconnectTimeout, bool setOffPeakLogOffAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valueOffPeakLogOffAction, bool setOffPeakLogOffTimeout, int valueOffPeakLogOffTimeout, bool setPeakAutoscaleAssignedPowerOnIdleAction, string valuePeakAutoscaleAssignedPowerOnIdleAction, bool setPeakAutoscaleAssignedPowerOnIdleTimeout, int valuePeakAutoscaleAssignedPowerOnIdleTimeout, bool setPeakBufferSizePercent, int valuePeakBufferSizePercent, bool setPeakDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valuePeakDisconnectAction, bool setPeakDisconnectTimeout, int valuePeakDisconnectTimeout, bool setPeakExtendedDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valuePeakExtendedDisconnectAction, bool setPeakExtendedDisconnectTimeout, int valuePeakExtendedDisconnectTimeout, bool setPeakLogOffAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valuePeakLogOffAction, bool setPeakLogOffTimeout, int valuePeakLogOffTimeout, bool setPolicySetGuid, System.Nullable<System.Guid> valuePolicySetGuid, bool setPowerOffDelay, int valuePowerOffDelay, bool setProductCode, string valueProductCode, bool setProtocolPriority, string[] valueProtocolPriority, bool setPublishedName, string valuePublishedName, bool setRequiredSleepCapability, string valueRequiredSleepCapability, bool setResourceLeasingEnabled, bool valueResourceLeasingEnabled, bool setRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, int valueRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, bool setRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, int valueRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, bool setRestrictAutoscaleTagUid, System.Nullable<int> valueRestrictAutoscaleTagUid, bool setReuseMachinesWithoutShutdownInOutage, bool valueReuseMachinesWithoutShutdownInOutage, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setSettlementPeriodBeforeAutoShutdown, System.TimeSpan valueSettlementPeriodBeforeAutoShutdown, bool setSettlementPeriodBeforeUse, System.TimeSpan valueSettlementPeriodBeforeUse, bool setShutdownDesktopsAfterUse, bool valueShutdownDesktopsAfterUse, bool setTimeZone, string valueTimeZone, bool setTurnOnAddedMachine, bool valueTurnOnAddedMachine, bool setUseVerticalScaling, System.Nullable<bool> valueUseVerticalScaling, bool setZonePreferences, Obrotro.Broker.Admin.SDK.ZonePreference[] valueZonePreferences, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupByUniqueIdResponse")]
        ReturnRecord SetChbDesktopGroupByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.DesktopGroup[] sdkObjects, System.Version snapinVersion, bool setAllowReconnectInMaintenanceMode, bool valueAllowReconnectInMaintenanceMode, bool setAppDisks, System.Guid[] valueAppDisks, bool setAppProtectionKeyLoggingRequired, bool valueAppProtectionKeyLoggingRequired, bool setAppProtectionScreenCaptureRequired, bool valueAppProtectionScreenCaptureRequired, bool setAutomaticPowerOnForAssigned, bool valueAutomaticPowerOnForAssigned, bool setAutomaticPowerOnForAssignedDuringPeak, bool valueAutomaticPowerOnForAssignedDuringPeak, bool setAutomaticRestartForUntaggedMachines, bool valueAutomaticRestartForUntaggedMachines, bool setAutoscaleLogOffReminderEnabled, bool valueAutoscaleLogOffReminderEnabled, bool setAutoscaleLogOffReminderIntervalSecondsOffPeak, int valueAutoscaleLogOffReminderIntervalSecondsOffPeak, bool setAutoscaleLogOffReminderIntervalSecondsPeak, int valueAutoscaleLogOffReminderIntervalSecondsPeak, bool setAutoscaleLogOffReminderMessage, string valueAutoscaleLogOffReminderMessage, bool setAutoscaleLogOffReminderTitle, string valueAutoscaleLogOffReminderTitle, bool setAutoscaleLogOffWarningMessage, string valueAutoscaleLogOffWarningMessage, bool setAutoscaleLogOffWarningTitle, string valueAutoscaleLogOffWarningTitle, bool setAutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak, int valueAutoscaleMaxSecondsBeforeForcedLogOffDuringOffPeak, bool setAutoscaleMaxSecondsBeforeForcedLogOffDuringPeak, int valueAutoscaleMaxSecondsBeforeForcedLogOffDuringPeak, bool setAutoscalingEnabled, bool valueAutoscalingEnabled, bool setColorDepth, Obrotro.Broker.Admin.SDK.ColorDepth valueColorDepth, bool setDeliveryType, Obrotro.Broker.Admin.SDK.DeliveryType valueDeliveryType, bool setDescription, string valueDescription, bool setDisconnectOffPeakIdleSessionAfterSeconds, int valueDisconnectOffPeakIdleSessionAfterSeconds, bool setDisconnectPeakIdleSessionAfterSeconds, int valueDisconnectPeakIdleSessionAfterSeconds, bool setEnabled, bool valueEnabled, bool setIconUid, int valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setIsRemotePC, bool valueIsRemotePC, bool setLicenseModel, System.Nullable<Obrotro.Broker.Admin.SDK.LicenseModel> valueLicenseModel, bool setLogoffOffPeakDisconnectedSessionAfterSeconds, int valueLogoffOffPeakDisconnectedSessionAfterSeconds, bool setLogoffPeakDisconnectedSessionAfterSeconds, int valueLogoffPeakDisconnectedSessionAfterSeconds, bool setMachineCost, decimal valueMachineCost, bool setMachineLogOnType, System.Nullable<Obrotro.Broker.Admin.SDK.MachineLogOnType> valueMachineLogOnType, bool setMinimumFunctionalLevel, Obrotro.Broker.Admin.SDK.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setOffPeakBufferSizePercent, int valueOffPeakBufferSizePercent, bool setOffPeakDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valueOffPeakDisconnectAction, bool setOffPeakDisconnectTimeout, int valueOffPeakDisconnectTimeout, bool setOffPeakExtendedDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valueOffPeakExtendedDisconnectAction, bool setOffPeakExtendedDisconnectTimeout, int valueOffPeakExtendedDisconnectTimeout, bool setOffPeakLogOffAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valueOffPeakLogOffAction, bool setOffPeakLogOffTimeout, int valueOffPeakLogOffTimeout, bool setPeakAutoscaleAssignedPowerOnIdleAction, string valuePeakAutoscaleAssignedPowerOnIdleAction, bool setPeakAutoscaleAssignedPowerOnIdleTimeout, int valuePeakAutoscaleAssignedPowerOnIdleTimeout, bool setPeakBufferSizePercent, int valuePeakBufferSizePercent, bool setPeakDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valuePeakDisconnectAction, bool setPeakDisconnectTimeout, int valuePeakDisconnectTimeout, bool setPeakExtendedDisconnectAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valuePeakExtendedDisconnectAction, bool setPeakExtendedDisconnectTimeout, int valuePeakExtendedDisconnectTimeout, bool setPeakLogOffAction, Obrotro.Broker.Admin.SDK.SessionChangeHostingAction valuePeakLogOffAction, bool setPeakLogOffTimeout, int valuePeakLogOffTimeout, bool setPolicySetGuid, System.Nullable<System.Guid> valuePolicySetGuid, bool setPowerOffDelay, int valuePowerOffDelay, bool setProductCode, string valueProductCode, bool setProtocolPriority, string[] valueProtocolPriority, bool setPublishedName, string valuePublishedName, bool setRequiredSleepCapability, string valueRequiredSleepCapability, bool setResourceLeasingEnabled, bool valueResourceLeasingEnabled, bool setRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, int valueRestrictAutoscaleMinIdleUntaggedPercentDuringOffPeak, bool setRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, int valueRestrictAutoscaleMinIdleUntaggedPercentDuringPeak, bool setRestrictAutoscaleTagUid, System.Nullable<int> valueRestrictAutoscaleTagUid, bool setReuseMachinesWithoutShutdownInOutage, bool valueReuseMachinesWithoutShutdownInOutage, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setSettlementPeriodBeforeAutoShutdown, System.TimeSpan valueSettlementPeriodBeforeAutoShutdown, bool setSettlementPeriodBeforeUse, System.TimeSpan valueSettlementPeriodBeforeUse, bool setShutdownDesktopsAfterUse, bool valueShutdownDesktopsAfterUse, bool setTimeZone, string valueTimeZone, bool setTurnOnAddedMachine, bool valueTurnOnAddedMachine, bool setUseVerticalScaling, System.Nullable<bool> valueUseVerticalScaling, bool setZonePreferences, Obrotro.Broker.Admin.SDK.ZonePreference[] valueZonePreferences, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbDesktopGroup", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbDesktopGroupResponse")]
        ReturnRecord NewChbDesktopGroup(out Obrotro.Broker.Admin.SDK.DesktopGroup sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbDesktopGroupByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbDesktopGroupByNameResponse")]
        ReturnRecord AddChbDesktopGroupByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbDesktopGroupByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbDesktopGroupByUniqueIdResponse")]
        ReturnRecord AddChbDesktopGroupByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupByNameResponse")]
        ReturnRecord RemoveChbDesktopGroupByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupByUniqueIdResponse")]
        ReturnRecord RemoveChbDesktopGroupByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupMetadataByUniqueIdResponse")]
        ReturnRecord SetChbDesktopGroupMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.DesktopGroup[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupMetadataByNameResponse")]
        ReturnRecord SetChbDesktopGroupMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.DesktopGroup[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbDesktopGroupMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupMetadataByNameResponse")]
        ReturnRecord RemoveChbDesktopGroupMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestChbDesktopGroupNameAvailable", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestChbDesktopGroupNameAvailableResponse")]
        ReturnRecord TestChbDesktopGroupNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupWebhookByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupWebhookByUniqueIdResponse")]
        ReturnRecord SetChbDesktopGroupWebhookByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.DesktopGroupWebhook[] sdkObjects, System.Version snapinVersion, bool setAddress, string valueAddress, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbDesktopGroupWebhook", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbDesktopGroupWebhookResponse")]
        ReturnRecord NewChbDesktopGroupWebhook(out Obrotro.Broker.Admin.SDK.DesktopGroupWebhook sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupWebhookByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupWebhookByUniqueIdResponse")]
        ReturnRecord RemoveChbDesktopGroupWebhookByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbEntitlementPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbEntitlementPolicyRuleByNameResponse")]
        ReturnRecord SetChbEntitlementPolicyRuleByName(out int errorUniqueID, out EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setLeasingBehavior, LeasingBehavior valueLeasingBehavior, bool setMaxPerEntitlementInstances, int valueMaxPerEntitlementInstances, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, bool setRestrictToTag, string valueRestrictToTag, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, bool setSessionReconnection, SessionReconnection valueSessionReconnection, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbEntitlementPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbEntitlementPolicyRuleByUniqueIdResponse")]
        ReturnRecord SetChbEntitlementPolicyRuleByUniqueId(out int errorUniqueID, out EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setLeasingBehavior, LeasingBehavior valueLeasingBehavior, bool setMaxPerEntitlementInstances, int valueMaxPerEntitlementInstances, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, bool setRestrictToTag, string valueRestrictToTag, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, bool setSessionReconnection, SessionReconnection valueSessionReconnection, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbEntitlementPolicyRule", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbEntitlementPolicyRuleResponse")]
        ReturnRecord NewChbEntitlementPolicyRule(out EntitlementPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbEntitlementPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbEntitlementPolicyRuleByNameResponse")]
        ReturnRecord RemoveChbEntitlementPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbEntitlementPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbEntitlementPolicyRuleByUniqueIdResponse")]
        ReturnRecord RemoveChbEntitlementPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbEntitlementPolicyRuleMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbEntitlementPolicyRuleMetadataByUniqueIdResponse")]
        ReturnRecord SetChbEntitlementPolicyRuleMetadataByUniqueId(out int errorUniqueID, out EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbEntitlementPolicyRuleMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbEntitlementPolicyRuleMetadataByNameResponse")]
        ReturnRecord SetChbEntitlementPolicyRuleMetadataByName(out int errorUniqueID, out EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbEntitlementPolicyRuleMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbEntitlementPolicyRuleMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbEntitlementPolicyRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbEntitlementPolicyRuleMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbEntitlementPolicyRuleMetadataByNameResponse")]
        ReturnRecord RemoveChbEntitlementPolicyRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestChbEntitlementPolicyRuleNameAvailable", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestChbEntitlementPolicyRuleNameAvailableResponse")]
        ReturnRecord TestChbEntitlementPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbGpoFilterByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbGpoFilterByUniqueIdResponse")]
        ReturnRecord SetChbGpoFilterByUniqueId(out System.Guid errorUniqueID, out GpoFilter[] sdkObjects, System.Version snapinVersion, bool setFilterData, string valueFilterData, bool setIsAllowed, bool valueIsAllowed, bool setIsEnabled, bool valueIsEnabled, System.Guid[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbGpoFilter", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbGpoFilterResponse")]
        ReturnRecord NewChbGpoFilter(out GpoFilter sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoFilterByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoFilterByUniqueIdResponse")]
        ReturnRecord RemoveChbGpoFilterByUniqueId(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, System.Guid[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbGpoPolicyByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbGpoPolicyByNameResponse")]
        ReturnRecord SetChbGpoPolicyByName(out System.Guid errorUniqueID, out GpoPolicy[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setIsEnabled, bool valueIsEnabled, bool setName, string valueName, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbGpoPolicyByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbGpoPolicyByUniqueIdResponse")]
        ReturnRecord SetChbGpoPolicyByUniqueId(out System.Guid errorUniqueID, out GpoPolicy[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setIsEnabled, bool valueIsEnabled, bool setName, string valueName, System.Guid[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbGpoPolicy", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbGpoPolicyResponse")]
        ReturnRecord NewChbGpoPolicy(out GpoPolicy sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoPolicyByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoPolicyByNameResponse")]
        ReturnRecord RemoveChbGpoPolicyByName(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoPolicyByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoPolicyByUniqueIdResponse")]
        ReturnRecord RemoveChbGpoPolicyByUniqueId(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, System.Guid[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbGpoPolicySetByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbGpoPolicySetByNameResponse")]
        ReturnRecord SetChbGpoPolicySetByName(out System.Guid errorUniqueID, out GpoPolicySet[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbGpoPolicySetByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbGpoPolicySetByUniqueIdResponse")]
        ReturnRecord SetChbGpoPolicySetByUniqueId(out System.Guid errorUniqueID, out GpoPolicySet[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, System.Guid[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbGpoPolicySet", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbGpoPolicySetResponse")]
        ReturnRecord NewChbGpoPolicySet(out GpoPolicySet sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoPolicySetByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoPolicySetByNameResponse")]
        ReturnRecord RemoveChbGpoPolicySetByName(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoPolicySetByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoPolicySetByUniqueIdResponse")]
        ReturnRecord RemoveChbGpoPolicySetByUniqueId(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, System.Guid[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbGpoSettingByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbGpoSettingByNameResponse")]
        ReturnRecord SetChbGpoSettingByName(out System.Guid errorUniqueID, out GpoSetting[] sdkObjects, System.Version snapinVersion, bool setSettingValue, string valueSettingValue, bool setUseDefault, bool valueUseDefault, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbGpoSettingByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbGpoSettingByUniqueIdResponse")]
        ReturnRecord SetChbGpoSettingByUniqueId(out System.Guid errorUniqueID, out GpoSetting[] sdkObjects, System.Version snapinVersion, bool setSettingValue, string valueSettingValue, bool setUseDefault, bool valueUseDefault, System.Guid[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbGpoSetting", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbGpoSettingResponse")]
        ReturnRecord NewChbGpoSetting(out GpoSetting sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoSettingByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoSettingByNameResponse")]
        ReturnRecord RemoveChbGpoSettingByName(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoSettingByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoSettingByUniqueIdResponse")]
        ReturnRecord RemoveChbGpoSettingByUniqueId(out System.Guid errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, System.Guid[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHostingPowerActionByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHostingPowerActionByNameResponse")]
        ReturnRecord SetChbHostingPowerActionByName(out long errorUniqueID, out HostingPowerAction[] sdkObjects, System.Version snapinVersion, bool setActualPriority, int valueActualPriority, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHostingPowerActionByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHostingPowerActionByUniqueIdResponse")]
        ReturnRecord SetChbHostingPowerActionByUniqueId(out long errorUniqueID, out HostingPowerAction[] sdkObjects, System.Version snapinVersion, bool setActualPriority, int valueActualPriority, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbHostingPowerAction", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbHostingPowerActionResponse")]
        ReturnRecord NewChbHostingPowerAction(out HostingPowerAction sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbHostingPowerActions", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbHostingPowerActionsResponse")]
        ReturnRecord NewChbHostingPowerActions(out HostingPowerAction[] sdkObjects, System.Version snapinVersion, string[] propertyName, object[] propertyValue, string[] machineNames, System.Nullable<System.Guid> loggingId, object ignoredAlwaysPassNull);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHostingPowerActionByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHostingPowerActionByNameResponse")]
        ReturnRecord RemoveChbHostingPowerActionByName(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHostingPowerActionByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHostingPowerActionByUniqueIdResponse")]
        ReturnRecord RemoveChbHostingPowerActionByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHostingPowerActionMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHostingPowerActionMetadataByUniqueIdResponse")]
        ReturnRecord SetChbHostingPowerActionMetadataByUniqueId(out long errorUniqueID, out HostingPowerAction[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHostingPowerActionMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHostingPowerActionMetadataByNameResponse")]
        ReturnRecord SetChbHostingPowerActionMetadataByName(out long errorUniqueID, out HostingPowerAction[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHostingPowerActionMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHostingPowerActionMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbHostingPowerActionMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHostingPowerActionMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHostingPowerActionMetadataByNameResponse")]
        ReturnRecord RemoveChbHostingPowerActionMetadataByName(out long errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorAlertMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorAlertMetadataByUniqueIdResponse")]
        ReturnRecord SetChbHypervisorAlertMetadataByUniqueId(out long errorUniqueID, out HypervisorAlert[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorAlertMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorAlertMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbHypervisorAlertMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorConnectionByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorConnectionByNameResponse")]
        ReturnRecord SetChbHypervisorConnectionByName(out int errorUniqueID, out HypervisorConnection[] sdkObjects, System.Version snapinVersion, bool setPreferredController, string valuePreferredController, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorConnectionByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorConnectionByUniqueIdResponse")]
        ReturnRecord SetChbHypervisorConnectionByUniqueId(out int errorUniqueID, out HypervisorConnection[] sdkObjects, System.Version snapinVersion, bool setPreferredController, string valuePreferredController, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbHypervisorConnection", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbHypervisorConnectionResponse")]
        ReturnRecord NewChbHypervisorConnection(out HypervisorConnection sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorConnectionByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorConnectionByNameResponse")]
        ReturnRecord RemoveChbHypervisorConnectionByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorConnectionByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorConnectionByUniqueIdResponse")]
        ReturnRecord RemoveChbHypervisorConnectionByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorConnectionMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorConnectionMetadataByUniqueIdResponse")]
        ReturnRecord SetChbHypervisorConnectionMetadataByUniqueId(out int errorUniqueID, out HypervisorConnection[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorConnectionMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorConnectionMetadataByNameResponse")]
        ReturnRecord SetChbHypervisorConnectionMetadataByName(out int errorUniqueID, out HypervisorConnection[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorConnectionMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorConnectionMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbHypervisorConnectionMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorConnectionMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorConnectionMetadataByNameResponse")]
        ReturnRecord RemoveChbHypervisorConnectionMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbIcon", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbIconResponse")]
        ReturnRecord NewChbIcon(out Icon sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbIconByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbIconByUniqueIdResponse")]
        ReturnRecord RemoveChbIconByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbIconMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbIconMetadataByUniqueIdResponse")]
        ReturnRecord SetChbIconMetadataByUniqueId(out int errorUniqueID, out Icon[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbIconMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbIconMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbIconMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbLeaseByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbLeaseByNameResponse")]
        ReturnRecord RemoveChbLeaseByName(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbLeaseByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbLeaseByUniqueIdResponse")]
        ReturnRecord RemoveChbLeaseByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbLeaseMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbLeaseMetadataByUniqueIdResponse")]
        ReturnRecord SetChbLeaseMetadataByUniqueId(out long errorUniqueID, out Lease[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbLeaseMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbLeaseMetadataByNameResponse")]
        ReturnRecord SetChbLeaseMetadataByName(out long errorUniqueID, out Lease[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbLeaseMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbLeaseMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbLeaseMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbLeaseMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbLeaseMetadataByNameResponse")]
        ReturnRecord RemoveChbLeaseMetadataByName(out long errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbMachineByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbMachineByNameResponse")]
        ReturnRecord SetChbMachineByName(out int errorUniqueID, out Machine[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setHostedMachineId, string valueHostedMachineId, bool setHypervisorConnectionUid, Nullable<int> valueHypervisorConnectionUid, bool setIconUid, Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setIsReserved, bool valueIsReserved, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbMachineByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbMachineByUniqueIdResponse")]
        ReturnRecord SetChbMachineByUniqueId(out int errorUniqueID, out Machine[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setHostedMachineId, string valueHostedMachineId, bool setHypervisorConnectionUid, Nullable<int> valueHypervisorConnectionUid, bool setIconUid, Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setIsReserved, bool valueIsReserved, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbMachine", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbMachineResponse")]
        ReturnRecord NewChbMachine(out Machine sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbMachines", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbMachinesResponse")]
        ReturnRecord NewChbMachines(out Machine[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, object>[] properties, Nullable<System.Guid> loggingId, object ignoredAlwaysPassNull);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbMachineByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbMachineByNameResponse")]
        ReturnRecord AddChbMachineByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbMachineByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbMachineByUniqueIdResponse")]
        ReturnRecord AddChbMachineByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineByNameResponse")]
        ReturnRecord RemoveChbMachineByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineByUniqueIdResponse")]
        ReturnRecord RemoveChbMachineByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbMachineMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbMachineMetadataByUniqueIdResponse")]
        ReturnRecord SetChbMachineMetadataByUniqueId(out int errorUniqueID, out Machine[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbMachineMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbMachineMetadataByNameResponse")]
        ReturnRecord SetChbMachineMetadataByName(out int errorUniqueID, out Machine[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbMachineMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineMetadataByNameResponse")]
        ReturnRecord RemoveChbMachineMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestChbMachineNameAvailable", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestChbMachineNameAvailableResponse")]
        ReturnRecord TestChbMachineNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineCommandByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineCommandByUniqueIdResponse")]
        ReturnRecord RemoveChbMachineCommandByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbMachineCommandMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbMachineCommandMetadataByUniqueIdResponse")]
        ReturnRecord SetChbMachineCommandMetadataByUniqueId(out long errorUniqueID, out MachineCommand[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineCommandMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineCommandMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbMachineCommandMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbMachineConfigurationByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbMachineConfigurationByNameResponse")]
        ReturnRecord SetChbMachineConfigurationByName(out int errorUniqueID, out MachineConfiguration[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, bool setPolicy, byte[] valuePolicy, string origName, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbMachineConfigurationByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbMachineConfigurationByUniqueIdResponse")]
        ReturnRecord SetChbMachineConfigurationByUniqueId(out int errorUniqueID, out MachineConfiguration[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, bool setPolicy, byte[] valuePolicy, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbMachineConfiguration", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbMachineConfigurationResponse")]
        ReturnRecord NewChbMachineConfiguration(out MachineConfiguration sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbMachineConfigurationByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbMachineConfigurationByNameResponse")]
        ReturnRecord AddChbMachineConfigurationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbMachineConfigurationByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbMachineConfigurationByUniqueIdResponse")]
        ReturnRecord AddChbMachineConfigurationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineConfigurationByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineConfigurationByNameResponse")]
        ReturnRecord RemoveChbMachineConfigurationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineConfigurationByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineConfigurationByUniqueIdResponse")]
        ReturnRecord RemoveChbMachineConfigurationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbMachineConfigurationMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbMachineConfigurationMetadataByUniqueIdResponse")]
        ReturnRecord SetChbMachineConfigurationMetadataByUniqueId(out int errorUniqueID, out MachineConfiguration[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbMachineConfigurationMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbMachineConfigurationMetadataByNameResponse")]
        ReturnRecord SetChbMachineConfigurationMetadataByName(out int errorUniqueID, out MachineConfiguration[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineConfigurationMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineConfigurationMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbMachineConfigurationMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineConfigurationMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineConfigurationMetadataByNameResponse")]
        ReturnRecord RemoveChbMachineConfigurationMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbPowerTimeSchemeByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbPowerTimeSchemeByNameResponse")]
        ReturnRecord SetChbPowerTimeSchemeByName(out int errorUniqueID, out PowerTimeScheme[] sdkObjects, System.Version snapinVersion, bool setDaysOfWeek, TimeSchemeDays valueDaysOfWeek, bool setDisplayName, string valueDisplayName, bool setName, string valueName, bool setPeakHalfHours, bool[] valuePeakHalfHours, bool setPeakHours, bool[] valuePeakHours, bool setPoolSize, int[] valuePoolSize, bool setPoolSizeHalfHours, int[] valuePoolSizeHalfHours, bool setPoolUsingPercentage, Nullable<bool> valuePoolUsingPercentage, string origName, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbPowerTimeSchemeByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbPowerTimeSchemeByUniqueIdResponse")]
        ReturnRecord SetChbPowerTimeSchemeByUniqueId(out int errorUniqueID, out PowerTimeScheme[] sdkObjects, System.Version snapinVersion, bool setDaysOfWeek, TimeSchemeDays valueDaysOfWeek, bool setDisplayName, string valueDisplayName, bool setName, string valueName, bool setPeakHalfHours, bool[] valuePeakHalfHours, bool setPeakHours, bool[] valuePeakHours, bool setPoolSize, int[] valuePoolSize, bool setPoolSizeHalfHours, int[] valuePoolSizeHalfHours, bool setPoolUsingPercentage, Nullable<bool> valuePoolUsingPercentage, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbPowerTimeScheme", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbPowerTimeSchemeResponse")]
        ReturnRecord NewChbPowerTimeScheme(out PowerTimeScheme sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbPowerTimeSchemeByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbPowerTimeSchemeByNameResponse")]
        ReturnRecord RemoveChbPowerTimeSchemeByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbPowerTimeSchemeByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbPowerTimeSchemeByUniqueIdResponse")]
        ReturnRecord RemoveChbPowerTimeSchemeByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbPowerTimeSchemeMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbPowerTimeSchemeMetadataByUniqueIdResponse")]
        ReturnRecord SetChbPowerTimeSchemeMetadataByUniqueId(out int errorUniqueID, out PowerTimeScheme[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbPowerTimeSchemeMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbPowerTimeSchemeMetadataByNameResponse")]
        ReturnRecord SetChbPowerTimeSchemeMetadataByName(out int errorUniqueID, out PowerTimeScheme[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbPowerTimeSchemeMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbPowerTimeSchemeMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbPowerTimeSchemeMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbPowerTimeSchemeMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbPowerTimeSchemeMetadataByNameResponse")]
        ReturnRecord RemoveChbPowerTimeSchemeMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestChbPowerTimeSchemeNameAvailable", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestChbPowerTimeSchemeNameAvailableResponse")]
        ReturnRecord TestChbPowerTimeSchemeNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbPrivateDesktopByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbPrivateDesktopByNameResponse")]
        ReturnRecord SetChbPrivateDesktopByName(out int errorUniqueID, out PrivateDesktop[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setIconUid, Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbPrivateDesktopByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbPrivateDesktopByUniqueIdResponse")]
        ReturnRecord SetChbPrivateDesktopByUniqueId(out int errorUniqueID, out PrivateDesktop[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setIconUid, Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbRebootCycleMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbRebootCycleMetadataByUniqueIdResponse")]
        ReturnRecord SetChbRebootCycleMetadataByUniqueId(out long errorUniqueID, out RebootCycle[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootCycleMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootCycleMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbRebootCycleMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbRebootScheduleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbRebootScheduleByNameResponse")]
        ReturnRecord SetChbRebootScheduleByName(out int errorUniqueID, out RebootSchedule[] sdkObjects, System.Version snapinVersion, bool setDay, Nullable<RebootScheduleDays> valueDay, bool setEnabled, bool valueEnabled, bool setFrequency, RebootScheduleFrequency valueFrequency, bool setRebootDuration, int valueRebootDuration, bool setStartTime, System.TimeSpan valueStartTime, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningRepeatInterval, int valueWarningRepeatInterval, bool setWarningTitle, string valueWarningTitle, string origName, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbRebootScheduleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbRebootScheduleByUniqueIdResponse")]
        ReturnRecord SetChbRebootScheduleByUniqueId(out int errorUniqueID, out RebootSchedule[] sdkObjects, System.Version snapinVersion, bool setDay, Nullable<RebootScheduleDays> valueDay, bool setEnabled, bool valueEnabled, bool setFrequency, RebootScheduleFrequency valueFrequency, bool setRebootDuration, int valueRebootDuration, bool setStartTime, System.TimeSpan valueStartTime, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningRepeatInterval, int valueWarningRepeatInterval, bool setWarningTitle, string valueWarningTitle, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbRebootSchedule", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbRebootScheduleResponse")]
        ReturnRecord NewChbRebootSchedule(out RebootSchedule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootScheduleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootScheduleByNameResponse")]
        ReturnRecord RemoveChbRebootScheduleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootScheduleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootScheduleByUniqueIdResponse")]
        ReturnRecord RemoveChbRebootScheduleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetServiceInstance", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetServiceInstanceResponse")]
        ReturnRecord GetServiceInstance(out ServiceInstance[] serviceInstances);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ResetServiceGroupMembership", ReplyAction = "http://tempuri.org/IBrokerAdminService/ResetServiceGroupMembershipResponse")]
        ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configServiceInstances, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetDBCredentials", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetDBCredentialsResponse")]
        ReturnRecord SetDBCredentials(string login, byte[] password, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetDBConnection", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetDBConnectionResponse")]
        ReturnRecord SetDBConnection(out string status, out System.Collections.Generic.Dictionary<string, string> extraInfo, string dbConnection, Nullable<System.Guid> loggingId, bool force);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestDBConnection", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestDBConnectionResponse")]
        ReturnRecord TestDBConnection(out string status, out System.Collections.Generic.Dictionary<string, string> extraInfo, System.Version snapinVersion, string dbConnection, string login, byte[] password);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/MoveAdminFolder", ReplyAction = "http://tempuri.org/IBrokerAdminService/MoveAdminFolderResponse")]
        ReturnRecord MoveAdminFolder(out int errorUniqueId, out AdminFolder[] updatedAdminFolders, SdkObjectReference[] adminFolders, bool isSilent, string newName, SdkObjectReference newParent, Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RenameAdminFolder", ReplyAction = "http://tempuri.org/IBrokerAdminService/RenameAdminFolderResponse")]
        ReturnRecord RenameAdminFolder(out int errorUniqueId, out AdminFolder[] updatedAdminFolders, SdkObjectReference[] adminFolders, bool isSilent, string newName, Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/MoveApplication", ReplyAction = "http://tempuri.org/IBrokerAdminService/MoveApplicationResponse")]
        ReturnRecord MoveApplication(out int errorUniqueId, out Application[] updatedApplications, SdkObjectReference[] applications, bool isSilent, string newName, SdkObjectReference newAdminFolder, Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/MoveCatalog", ReplyAction = "http://tempuri.org/IBrokerAdminService/MoveCatalogResponse")]
        ReturnRecord MoveCatalog(out int errorUniqueId, out Catalog[] updatedCatalogs, SdkObjectReference[] catalogs, bool isSilent, string newName, SdkObjectReference newAdminFolder, Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/MoveApplicationGroup", ReplyAction = "http://tempuri.org/IBrokerAdminService/MoveApplicationGroupResponse")]
        ReturnRecord MoveApplicationGroup(out int errorUniqueId, out ApplicationGroup[] updatedApplicationGroups, SdkObjectReference[] applicationGroups, bool isSilent, string newName, SdkObjectReference newAdminFolder, Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/MoveDesktopGroup", ReplyAction = "http://tempuri.org/IBrokerAdminService/MoveDesktopGroupResponse")]
        ReturnRecord MoveDesktopGroup(out int errorUniqueId, out DesktopGroup[] updatedDesktopGroups, SdkObjectReference[] desktopGroups, bool isSilent, string newName, SdkObjectReference newAdminFolder, Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddMachinesToDesktopGroup", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddMachinesToDesktopGroupResponse")]
        ReturnRecord AddMachinesToDesktopGroup(out int CreatedCount, SdkObjectReference CatalogRef, SdkObjectReference DesktopGroupRef, int Count, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetChbResource", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetChbResourceResponse")]
        ReturnRecord GetChbResource(out object[] resources, string user, string[] groups, Nullable<System.Guid> tenantId, string clientName, string clientIP, Nullable<bool> viaAG, string[] smartAccessTags, Nullable<bool> appProtectionCapable);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbMachineCommand", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbMachineCommandResponse")]
        ReturnRecord NewChbMachineCommand(out MachineCommand sdkObject, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbMachineSynchronousCommand", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbMachineSynchronousCommandResponse")]
        ReturnRecord NewChbMachineSynchronousCommand(out MachineSynchronousCommandResponse[] sdkObject, int machineUid, string category, Dictionary<string, object>[] commandList, object ignoredAlwaysPassNull, Nullable<System.Guid> loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SendBrokerSessionMessage", ReplyAction = "http://tempuri.org/IBrokerAdminService/SendBrokerSessionMessageResponse")]
        ReturnRecord SendBrokerSessionMessage(System.Version snapinVersion, SdkObjectReference[] objRefs, SendMessageStyle messageStyle, string title, string text, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StartBrokerSessionRecordingBySessions", ReplyAction = "http://tempuri.org/IBrokerAdminService/StartBrokerSessionRecordingBySessionsResponse")]
        ReturnRecord StartBrokerSessionRecordingBySessions(System.Version snapinVersion, SdkObjectReference[] objRefs, bool notifyUser, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StartBrokerSessionRecordingByUser", ReplyAction = "http://tempuri.org/IBrokerAdminService/StartBrokerSessionRecordingByUserResponse")]
        ReturnRecord StartBrokerSessionRecordingByUser(System.Version snapinVersion, SdkObjectReference objRef, bool notifyUser, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StopBrokerSessionRecordingBySessions", ReplyAction = "http://tempuri.org/IBrokerAdminService/StopBrokerSessionRecordingBySessionsResponse")]
        ReturnRecord StopBrokerSessionRecordingBySessions(System.Version snapinVersion, SdkObjectReference[] objRefs, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StopBrokerSessionRecordingByUser", ReplyAction = "http://tempuri.org/IBrokerAdminService/StopBrokerSessionRecordingByUserResponse")]
        ReturnRecord StopBrokerSessionRecordingByUser(System.Version snapinVersion, SdkObjectReference objRef, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetBrokerSessionRecordingStatus", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetBrokerSessionRecordingStatusResponse")]
        ReturnRecord GetBrokerSessionRecordingStatus(System.Version snapinVersion, SdkObjectReference[] objRefs, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbTagFromObjectsByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbTagFromObjectsByNameResponse")]
        ReturnRecord RemoveChbTagFromObjectsByName(out int errorUniqueID, System.Version snapinVersion, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbTagFromObjectsByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbTagFromObjectsByUniqueIdResponse")]
        ReturnRecord RemoveChbTagFromObjectsByUniqueId(out int errorUniqueID, System.Version snapinVersion, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbTagByUniqueIds", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbTagByUniqueIdsResponse")]
        ReturnRecord AddChbTagByUniqueIds(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference[] relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbTagByNames", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbTagByNamesResponse")]
        ReturnRecord AddChbTagByNames(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference[] relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbTagByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbTagByUniqueIdResponse")]
        ReturnRecord AddChbTagByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbTagByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbTagByNameResponse")]
        ReturnRecord AddChbTagByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetSdkDetails", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetSdkDetailsResponse")]
        Guid GetSdkDetails(out int majorVersion, out System.Version version, System.Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetChbCommon", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetChbCommonResponse")]
        ReturnRecord GetChbCommon(out int totalAvailableResultCount, out object[] records, System.Version snapinVersion, string name, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetChbTagUsage", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetChbTagUsageResponse")]
        ReturnRecord GetChbTagUsage(out int totalAvailableResultCount, out object[] records, System.Version snapinVersion, string name, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GroupChbCommon", ReplyAction = "http://tempuri.org/IBrokerAdminService/GroupChbCommonResponse")]
        ReturnRecord GroupChbCommon(out int totalAvailableResultCount, out GroupInfo[] records, System.Version snapinVersion, string name, Dictionary<string, object> arguments, Dictionary<string, object> variables, string groupByProperty, int skip, int maximumResultCount, bool returnTotalAvailableResultCount, object ignoredAlwaysPassNull);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAccessPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAccessPolicyRuleByNameResponse")]
        ReturnRecord SetChbAccessPolicyRuleByName(out int errorUniqueID, out AccessPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedClientIPs, IPAddressRange[] valueAddExcludedClientIPs, bool setAddExcludedClientNames, string[] valueAddExcludedClientNames, bool setAddExcludedSmartAccessTags, string[] valueAddExcludedSmartAccessTags, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedClientIPs, IPAddressRange[] valueAddIncludedClientIPs, bool setAddIncludedClientNames, string[] valueAddIncludedClientNames, bool setAddIncludedSmartAccessTags, string[] valueAddIncludedSmartAccessTags, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setAllowedConnections, AllowedConnection valueAllowedConnections, bool setAllowedProtocols, string[] valueAllowedProtocols, bool setAllowedUsers, AllowedUser valueAllowedUsers, bool setAllowRestart, bool valueAllowRestart, bool setAppProtectionKeyLoggingRequired, bool valueAppProtectionKeyLoggingRequired, bool setAppProtectionScreenCaptureRequired, bool valueAppProtectionScreenCaptureRequired, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedClientIPFilterEnabled, bool valueExcludedClientIPFilterEnabled, bool setExcludedClientIPs, IPAddressRange[] valueExcludedClientIPs, bool setExcludedClientNameFilterEnabled, bool valueExcludedClientNameFilterEnabled, bool setExcludedClientNames, string[] valueExcludedClientNames, bool setExcludedSmartAccessFilterEnabled, bool valueExcludedSmartAccessFilterEnabled, bool setExcludedSmartAccessTags, string[] valueExcludedSmartAccessTags, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setHdxSslEnabled, bool valueHdxSslEnabled, bool setIncludedClientIPFilterEnabled, bool valueIncludedClientIPFilterEnabled, bool setIncludedClientIPs, IPAddressRange[] valueIncludedClientIPs, bool setIncludedClientNameFilterEnabled, bool valueIncludedClientNameFilterEnabled, bool setIncludedClientNames, string[] valueIncludedClientNames, bool setIncludedSmartAccessFilterEnabled, bool valueIncludedSmartAccessFilterEnabled, bool setIncludedSmartAccessFilterType, string valueIncludedSmartAccessFilterType, bool setIncludedSmartAccessTags, string[] valueIncludedSmartAccessTags, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedClientIPs, IPAddressRange[] valueRemoveExcludedClientIPs, bool setRemoveExcludedClientNames, string[] valueRemoveExcludedClientNames, bool setRemoveExcludedSmartAccessTags, string[] valueRemoveExcludedSmartAccessTags, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedClientIPs, IPAddressRange[] valueRemoveIncludedClientIPs, bool setRemoveIncludedClientNames, string[] valueRemoveIncludedClientNames, bool setRemoveIncludedSmartAccessTags, string[] valueRemoveIncludedSmartAccessTags, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, string origName, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAccessPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAccessPolicyRuleByUniqueIdResponse")]
        ReturnRecord SetChbAccessPolicyRuleByUniqueId(out int errorUniqueID, out AccessPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedClientIPs, IPAddressRange[] valueAddExcludedClientIPs, bool setAddExcludedClientNames, string[] valueAddExcludedClientNames, bool setAddExcludedSmartAccessTags, string[] valueAddExcludedSmartAccessTags, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedClientIPs, IPAddressRange[] valueAddIncludedClientIPs, bool setAddIncludedClientNames, string[] valueAddIncludedClientNames, bool setAddIncludedSmartAccessTags, string[] valueAddIncludedSmartAccessTags, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setAllowedConnections, AllowedConnection valueAllowedConnections, bool setAllowedProtocols, string[] valueAllowedProtocols, bool setAllowedUsers, AllowedUser valueAllowedUsers, bool setAllowRestart, bool valueAllowRestart, bool setAppProtectionKeyLoggingRequired, bool valueAppProtectionKeyLoggingRequired, bool setAppProtectionScreenCaptureRequired, bool valueAppProtectionScreenCaptureRequired, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedClientIPFilterEnabled, bool valueExcludedClientIPFilterEnabled, bool setExcludedClientIPs, IPAddressRange[] valueExcludedClientIPs, bool setExcludedClientNameFilterEnabled, bool valueExcludedClientNameFilterEnabled, bool setExcludedClientNames, string[] valueExcludedClientNames, bool setExcludedSmartAccessFilterEnabled, bool valueExcludedSmartAccessFilterEnabled, bool setExcludedSmartAccessTags, string[] valueExcludedSmartAccessTags, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setHdxSslEnabled, bool valueHdxSslEnabled, bool setIncludedClientIPFilterEnabled, bool valueIncludedClientIPFilterEnabled, bool setIncludedClientIPs, IPAddressRange[] valueIncludedClientIPs, bool setIncludedClientNameFilterEnabled, bool valueIncludedClientNameFilterEnabled, bool setIncludedClientNames, string[] valueIncludedClientNames, bool setIncludedSmartAccessFilterEnabled, bool valueIncludedSmartAccessFilterEnabled, bool setIncludedSmartAccessFilterType, string valueIncludedSmartAccessFilterType, bool setIncludedSmartAccessTags, string[] valueIncludedSmartAccessTags, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedClientIPs, IPAddressRange[] valueRemoveExcludedClientIPs, bool setRemoveExcludedClientNames, string[] valueRemoveExcludedClientNames, bool setRemoveExcludedSmartAccessTags, string[] valueRemoveExcludedSmartAccessTags, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedClientIPs, IPAddressRange[] valueRemoveIncludedClientIPs, bool setRemoveIncludedClientNames, string[] valueRemoveIncludedClientNames, bool setRemoveIncludedSmartAccessTags, string[] valueRemoveIncludedSmartAccessTags, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbAccessPolicyRule", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbAccessPolicyRuleResponse")]
        ReturnRecord NewChbAccessPolicyRule(out AccessPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAccessPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAccessPolicyRuleByNameResponse")]
        ReturnRecord RemoveChbAccessPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAccessPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAccessPolicyRuleByUniqueIdResponse")]
        ReturnRecord RemoveChbAccessPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAccessPolicyRuleMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAccessPolicyRuleMetadataByUniqueIdResponse")]
        ReturnRecord SetChbAccessPolicyRuleMetadataByUniqueId(out int errorUniqueID, out AccessPolicyRule[] sdkObjects, System.Version snapinVersion, Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAccessPolicyRuleMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAccessPolicyRuleMetadataByNameResponse")]
        ReturnRecord SetChbAccessPolicyRuleMetadataByName(out int errorUniqueID, out AccessPolicyRule[] sdkObjects, System.Version snapinVersion, Dictionary<string, string> metadataMap, string name, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAccessPolicyRuleMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAccessPolicyRuleMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbAccessPolicyRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAccessPolicyRuleMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAccessPolicyRuleMetadataByNameResponse")]
        ReturnRecord RemoveChbAccessPolicyRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestChbAccessPolicyRuleNameAvailable", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestChbAccessPolicyRuleNameAvailableResponse")]
        ReturnRecord TestChbAccessPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbAdminFolder", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbAdminFolderResponse")]
        ReturnRecord NewChbAdminFolder(out AdminFolder sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAdminFolderByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAdminFolderByNameResponse")]
        ReturnRecord RemoveChbAdminFolderByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAdminFolderByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAdminFolderByUniqueIdResponse")]
        ReturnRecord RemoveChbAdminFolderByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAdminFolderMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAdminFolderMetadataByUniqueIdResponse")]
        ReturnRecord SetChbAdminFolderMetadataByUniqueId(out int errorUniqueID, out AdminFolder[] sdkObjects, System.Version snapinVersion, Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAdminFolderMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAdminFolderMetadataByNameResponse")]
        ReturnRecord SetChbAdminFolderMetadataByName(out int errorUniqueID, out AdminFolder[] sdkObjects, System.Version snapinVersion, Dictionary<string, string> metadataMap, string name, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAdminFolderMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAdminFolderMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbAdminFolderMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAdminFolderMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAdminFolderMetadataByNameResponse")]
        ReturnRecord RemoveChbAdminFolderMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAppAssignmentPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAppAssignmentPolicyRuleByNameResponse")]
        ReturnRecord SetChbAppAssignmentPolicyRuleByName(out int errorUniqueID, out AppAssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, string origName, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAppAssignmentPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAppAssignmentPolicyRuleByUniqueIdResponse")]
        ReturnRecord SetChbAppAssignmentPolicyRuleByUniqueId(out int errorUniqueID, out AppAssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbAppAssignmentPolicyRule", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbAppAssignmentPolicyRuleResponse")]
        ReturnRecord NewChbAppAssignmentPolicyRule(out AppAssignmentPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAppAssignmentPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAppAssignmentPolicyRuleByNameResponse")]
        ReturnRecord RemoveChbAppAssignmentPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAppAssignmentPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAppAssignmentPolicyRuleByUniqueIdResponse")]
        ReturnRecord RemoveChbAppAssignmentPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestChbAppAssignmentPolicyRuleNameAvailable", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestChbAppAssignmentPolicyRuleNameAvailableResponse")]
        ReturnRecord TestChbAppAssignmentPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAppEntitlementPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAppEntitlementPolicyRuleByNameResponse")]
        ReturnRecord SetChbAppEntitlementPolicyRuleByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AppEntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueIncludedUsers, bool setLeasingBehavior, Obrotro.Broker.Admin.SDK.LeasingBehavior valueLeasingBehavior, bool setName, string valueName, bool setRemoveExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveIncludedUsers, bool setSessionReconnection, Obrotro.Broker.Admin.SDK.SessionReconnection valueSessionReconnection, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAppEntitlementPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAppEntitlementPolicyRuleByUniqueIdResponse")]
        ReturnRecord SetChbAppEntitlementPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AppEntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueIncludedUsers, bool setLeasingBehavior, Obrotro.Broker.Admin.SDK.LeasingBehavior valueLeasingBehavior, bool setName, string valueName, bool setRemoveExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveIncludedUsers, bool setSessionReconnection, Obrotro.Broker.Admin.SDK.SessionReconnection valueSessionReconnection, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbAppEntitlementPolicyRule", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbAppEntitlementPolicyRuleResponse")]
        ReturnRecord NewChbAppEntitlementPolicyRule(out Obrotro.Broker.Admin.SDK.AppEntitlementPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAppEntitlementPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAppEntitlementPolicyRuleByNameResponse")]
        ReturnRecord RemoveChbAppEntitlementPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAppEntitlementPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAppEntitlementPolicyRuleByUniqueIdResponse")]
        ReturnRecord RemoveChbAppEntitlementPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestChbAppEntitlementPolicyRuleNameAvailable", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestChbAppEntitlementPolicyRuleNameAvailableResponse")]
        ReturnRecord TestChbAppEntitlementPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationByNameResponse")]
        ReturnRecord SetChbApplicationByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Application[] sdkObjects, System.Version snapinVersion, bool setBrowserName, string valueBrowserName, bool setClientFolder, string valueClientFolder, bool setCommandLineArguments, string valueCommandLineArguments, bool setCommandLineExecutable, string valueCommandLineExecutable, bool setCpuPriorityLevel, Obrotro.Broker.Admin.SDK.CpuPriorityLevel valueCpuPriorityLevel, bool setDescription, string valueDescription, bool setDoNotEnumerate, bool valueDoNotEnumerate, bool setEnabled, bool valueEnabled, bool setHomeZoneOnly, bool valueHomeZoneOnly, bool setHomeZoneUid, System.Nullable<System.Guid> valueHomeZoneUid, bool setIconFromClient, bool valueIconFromClient, bool setIconUid, System.Nullable<int> valueIconUid, bool setIgnoreUserHomeZone, bool valueIgnoreUserHomeZone, bool setLocalLaunchDisabled, bool valueLocalLaunchDisabled, bool setMaxPerMachineInstances, int valueMaxPerMachineInstances, bool setMaxPerUserInstances, int valueMaxPerUserInstances, bool setMaxTotalInstances, int valueMaxTotalInstances, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setSecureCmdLineArgumentsEnabled, bool valueSecureCmdLineArgumentsEnabled, bool setShortcutAddedToDesktop, bool valueShortcutAddedToDesktop, bool setShortcutAddedToStartMenu, bool valueShortcutAddedToStartMenu, bool setStartMenuFolder, string valueStartMenuFolder, bool setUserFilterEnabled, bool valueUserFilterEnabled, bool setVisible, bool valueVisible, bool setWaitForPrinterCreation, bool valueWaitForPrinterCreation, bool setWorkingDirectory, string valueWorkingDirectory, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationByUniqueIdResponse")]
        ReturnRecord SetChbApplicationByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Application[] sdkObjects, System.Version snapinVersion, bool setBrowserName, string valueBrowserName, bool setClientFolder, string valueClientFolder, bool setCommandLineArguments, string valueCommandLineArguments, bool setCommandLineExecutable, string valueCommandLineExecutable, bool setCpuPriorityLevel, Obrotro.Broker.Admin.SDK.CpuPriorityLevel valueCpuPriorityLevel, bool setDescription, string valueDescription, bool setDoNotEnumerate, bool valueDoNotEnumerate, bool setEnabled, bool valueEnabled, bool setHomeZoneOnly, bool valueHomeZoneOnly, bool setHomeZoneUid, System.Nullable<System.Guid> valueHomeZoneUid, bool setIconFromClient, bool valueIconFromClient, bool setIconUid, System.Nullable<int> valueIconUid, bool setIgnoreUserHomeZone, bool valueIgnoreUserHomeZone, bool setLocalLaunchDisabled, bool valueLocalLaunchDisabled, bool setMaxPerMachineInstances, int valueMaxPerMachineInstances, bool setMaxPerUserInstances, int valueMaxPerUserInstances, bool setMaxTotalInstances, int valueMaxTotalInstances, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setSecureCmdLineArgumentsEnabled, bool valueSecureCmdLineArgumentsEnabled, bool setShortcutAddedToDesktop, bool valueShortcutAddedToDesktop, bool setShortcutAddedToStartMenu, bool valueShortcutAddedToStartMenu, bool setStartMenuFolder, string valueStartMenuFolder, bool setUserFilterEnabled, bool valueUserFilterEnabled, bool setVisible, bool valueVisible, bool setWaitForPrinterCreation, bool valueWaitForPrinterCreation, bool setWorkingDirectory, string valueWorkingDirectory, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbApplication", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbApplicationResponse")]
        ReturnRecord NewChbApplication(out Obrotro.Broker.Admin.SDK.Application sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbApplications", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbApplicationsResponse")]
        ReturnRecord NewChbApplications(out Obrotro.Broker.Admin.SDK.Application[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, object>[] properties, System.Nullable<System.Guid> loggingId, object ignoredAlwaysPassNull);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbApplicationByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbApplicationByNameResponse")]
        ReturnRecord AddChbApplicationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbApplicationByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbApplicationByUniqueIdResponse")]
        ReturnRecord AddChbApplicationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationByNameResponse")]
        ReturnRecord RemoveChbApplicationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationByUniqueIdResponse")]
        ReturnRecord RemoveChbApplicationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationMetadataByUniqueIdResponse")]
        ReturnRecord SetChbApplicationMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Application[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationMetadataByNameResponse")]
        ReturnRecord SetChbApplicationMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Application[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbApplicationMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationMetadataByNameResponse")]
        ReturnRecord RemoveChbApplicationMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestChbApplicationNameAvailable", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestChbApplicationNameAvailableResponse")]
        ReturnRecord TestChbApplicationNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationGroupByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationGroupByNameResponse")]
        ReturnRecord SetChbApplicationGroupByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.ApplicationGroup[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setName, string valueName, bool setRestrictToTag, string valueRestrictToTag, bool setSessionSharingEnabled, bool valueSessionSharingEnabled, bool setSingleAppPerSession, bool valueSingleAppPerSession, bool setUserFilterEnabled, bool valueUserFilterEnabled, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationGroupByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationGroupByUniqueIdResponse")]
        ReturnRecord SetChbApplicationGroupByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.ApplicationGroup[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setName, string valueName, bool setRestrictToTag, string valueRestrictToTag, bool setSessionSharingEnabled, bool valueSessionSharingEnabled, bool setSingleAppPerSession, bool valueSingleAppPerSession, bool setUserFilterEnabled, bool valueUserFilterEnabled, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbApplicationGroup", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbApplicationGroupResponse")]
        ReturnRecord NewChbApplicationGroup(out Obrotro.Broker.Admin.SDK.ApplicationGroup sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbApplicationGroupByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbApplicationGroupByNameResponse")]
        ReturnRecord AddChbApplicationGroupByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbApplicationGroupByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbApplicationGroupByUniqueIdResponse")]
        ReturnRecord AddChbApplicationGroupByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationGroupByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationGroupByNameResponse")]
        ReturnRecord RemoveChbApplicationGroupByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationGroupByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationGroupByUniqueIdResponse")]
        ReturnRecord RemoveChbApplicationGroupByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationGroupMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationGroupMetadataByUniqueIdResponse")]
        ReturnRecord SetChbApplicationGroupMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.ApplicationGroup[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationGroupMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationGroupMetadataByNameResponse")]
        ReturnRecord SetChbApplicationGroupMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.ApplicationGroup[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationGroupMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationGroupMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbApplicationGroupMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationGroupMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationGroupMetadataByNameResponse")]
        ReturnRecord RemoveChbApplicationGroupMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestChbApplicationGroupNameAvailable", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestChbApplicationGroupNameAvailableResponse")]
        ReturnRecord TestChbApplicationGroupNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationInstanceMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationInstanceMetadataByUniqueIdResponse")]
        ReturnRecord SetChbApplicationInstanceMetadataByUniqueId(out long errorUniqueID, out Obrotro.Broker.Admin.SDK.ApplicationInstance[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationInstanceMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationInstanceMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbApplicationInstanceMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAssignmentPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAssignmentPolicyRuleByNameResponse")]
        ReturnRecord SetChbAssignmentPolicyRuleByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<Obrotro.Broker.Admin.SDK.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueIncludedUsers, bool setMaxDesktops, int valueMaxDesktops, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAssignmentPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAssignmentPolicyRuleByUniqueIdResponse")]
        ReturnRecord SetChbAssignmentPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<Obrotro.Broker.Admin.SDK.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueIncludedUsers, bool setMaxDesktops, int valueMaxDesktops, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Broker.Admin.SDK.SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbAssignmentPolicyRule", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbAssignmentPolicyRuleResponse")]
        ReturnRecord NewChbAssignmentPolicyRule(out Obrotro.Broker.Admin.SDK.AssignmentPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAssignmentPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAssignmentPolicyRuleByNameResponse")]
        ReturnRecord RemoveChbAssignmentPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAssignmentPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAssignmentPolicyRuleByUniqueIdResponse")]
        ReturnRecord RemoveChbAssignmentPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAssignmentPolicyRuleMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAssignmentPolicyRuleMetadataByUniqueIdResponse")]
        ReturnRecord SetChbAssignmentPolicyRuleMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAssignmentPolicyRuleMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAssignmentPolicyRuleMetadataByNameResponse")]
        ReturnRecord SetChbAssignmentPolicyRuleMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAssignmentPolicyRuleMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAssignmentPolicyRuleMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbAssignmentPolicyRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAssignmentPolicyRuleMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAssignmentPolicyRuleMetadataByNameResponse")]
        ReturnRecord RemoveChbAssignmentPolicyRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestChbAssignmentPolicyRuleNameAvailable", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestChbAssignmentPolicyRuleNameAvailableResponse")]
        ReturnRecord TestChbAssignmentPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAutoTagRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAutoTagRuleByNameResponse")]
        ReturnRecord SetChbAutoTagRuleByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AutoTagRule[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, bool setObjectType, string valueObjectType, bool setRuleText, string valueRuleText, bool setTagUid, int valueTagUid, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAutoTagRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAutoTagRuleByUniqueIdResponse")]
        ReturnRecord SetChbAutoTagRuleByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AutoTagRule[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, bool setObjectType, string valueObjectType, bool setRuleText, string valueRuleText, bool setTagUid, int valueTagUid, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbAutoTagRule", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbAutoTagRuleResponse")]
        ReturnRecord NewChbAutoTagRule(out Obrotro.Broker.Admin.SDK.AutoTagRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAutoTagRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAutoTagRuleByNameResponse")]
        ReturnRecord RemoveChbAutoTagRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAutoTagRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAutoTagRuleByUniqueIdResponse")]
        ReturnRecord RemoveChbAutoTagRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAutoTagRuleMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAutoTagRuleMetadataByUniqueIdResponse")]
        ReturnRecord SetChbAutoTagRuleMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AutoTagRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAutoTagRuleMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAutoTagRuleMetadataByNameResponse")]
        ReturnRecord SetChbAutoTagRuleMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.AutoTagRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAutoTagRuleMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAutoTagRuleMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbAutoTagRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAutoTagRuleMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAutoTagRuleMetadataByNameResponse")]
        ReturnRecord RemoveChbAutoTagRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbCatalogByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbCatalogByNameResponse")]
        ReturnRecord SetChbCatalogByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Catalog[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setIsRemotePC, bool valueIsRemotePC, bool setMinimumFunctionalLevel, Obrotro.Broker.Admin.SDK.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setProvisioningSchemeId, System.Nullable<System.Guid> valueProvisioningSchemeId, bool setPvsAddress, string valuePvsAddress, bool setPvsDomain, string valuePvsDomain, bool setRemotePCHypervisorConnectionUid, System.Nullable<int> valueRemotePCHypervisorConnectionUid, bool setTimeZone, string valueTimeZone, bool setZoneUid, System.Guid valueZoneUid, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbCatalogByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbCatalogByUniqueIdResponse")]
        ReturnRecord SetChbCatalogByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Catalog[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setIsRemotePC, bool valueIsRemotePC, bool setMinimumFunctionalLevel, Obrotro.Broker.Admin.SDK.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setProvisioningSchemeId, System.Nullable<System.Guid> valueProvisioningSchemeId, bool setPvsAddress, string valuePvsAddress, bool setPvsDomain, string valuePvsDomain, bool setRemotePCHypervisorConnectionUid, System.Nullable<int> valueRemotePCHypervisorConnectionUid, bool setTimeZone, string valueTimeZone, bool setZoneUid, System.Guid valueZoneUid, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbCatalog", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbCatalogResponse")]
        ReturnRecord NewChbCatalog(out Obrotro.Broker.Admin.SDK.Catalog sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogByNameResponse")]
        ReturnRecord RemoveChbCatalogByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogByUniqueIdResponse")]
        ReturnRecord RemoveChbCatalogByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbCatalogMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbCatalogMetadataByUniqueIdResponse")]
        ReturnRecord SetChbCatalogMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Catalog[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbCatalogMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbCatalogMetadataByNameResponse")]
        ReturnRecord SetChbCatalogMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.Catalog[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbCatalogMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogMetadataByNameResponse")]
        ReturnRecord RemoveChbCatalogMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestChbCatalogNameAvailable", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestChbCatalogNameAvailableResponse")]
        ReturnRecord TestChbCatalogNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbCatalogRebootScheduleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbCatalogRebootScheduleByNameResponse")]
        ReturnRecord SetChbCatalogRebootScheduleByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.CatalogRebootSchedule[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setMaxOvertimeStartMins, int valueMaxOvertimeStartMins, bool setName, string valueName, bool setRebootDuration, int valueRebootDuration, bool setStartDate, string valueStartDate, bool setStartTime, System.TimeSpan valueStartTime, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningRepeatInterval, int valueWarningRepeatInterval, bool setWarningTitle, string valueWarningTitle, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbCatalogRebootScheduleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbCatalogRebootScheduleByUniqueIdResponse")]
        ReturnRecord SetChbCatalogRebootScheduleByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.CatalogRebootSchedule[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setMaxOvertimeStartMins, int valueMaxOvertimeStartMins, bool setName, string valueName, bool setRebootDuration, int valueRebootDuration, bool setStartDate, string valueStartDate, bool setStartTime, System.TimeSpan valueStartTime, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningRepeatInterval, int valueWarningRepeatInterval, bool setWarningTitle, string valueWarningTitle, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbCatalogRebootSchedule", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbCatalogRebootScheduleResponse")]
        ReturnRecord NewChbCatalogRebootSchedule(out Obrotro.Broker.Admin.SDK.CatalogRebootSchedule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogRebootScheduleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogRebootScheduleByNameResponse")]
        ReturnRecord RemoveChbCatalogRebootScheduleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogRebootScheduleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogRebootScheduleByUniqueIdResponse")]
        ReturnRecord RemoveChbCatalogRebootScheduleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbConfigurationSlot", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbConfigurationSlotResponse")]
        ReturnRecord NewChbConfigurationSlot(out Obrotro.Broker.Admin.SDK.ConfigurationSlot sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbConfigurationSlotByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbConfigurationSlotByNameResponse")]
        ReturnRecord RemoveChbConfigurationSlotByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbConfigurationSlotByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbConfigurationSlotByUniqueIdResponse")]
        ReturnRecord RemoveChbConfigurationSlotByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Broker.Admin.SDK.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbConfigurationSlotMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbConfigurationSlotMetadataByUniqueIdResponse")]
        ReturnRecord SetChbConfigurationSlotMetadataByUniqueId(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.ConfigurationSlot[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbConfigurationSlotMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbConfigurationSlotMetadataByNameResponse")]
        ReturnRecord SetChbConfigurationSlotMetadataByName(out int errorUniqueID, out Obrotro.Broker.Admin.SDK.ConfigurationSlot[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbConfigurationSlotMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbConfigurationSlotMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbConfigurationSlotMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbConfigurationSlotMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbConfigurationSlotMetadataByNameResponse")]
        ReturnRecord RemoveChbConfigurationSlotMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbRebootScheduleV2ByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbRebootScheduleV2ByNameResponse")]
        ReturnRecord SetChbRebootScheduleV2ByName(out int errorUniqueID, out RebootScheduleV2[] sdkObjects, Version snapinVersion, bool setDay, RebootScheduleDays? valueDay, bool setDayInMonth, RebootScheduleDays? valueDayInMonth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setFrequency, RebootScheduleFrequency valueFrequency, bool setFrequencyFactor, int valueFrequencyFactor, bool setIgnoreMaintenanceMode, bool valueIgnoreMaintenanceMode, bool setMaxOvertimeStartMins, int valueMaxOvertimeStartMins, bool setName, string valueName, bool setRebootDuration, int valueRebootDuration, bool setRestrictToTag, string valueRestrictToTag, bool setStartDate, string valueStartDate, bool setStartTime, TimeSpan valueStartTime, bool setUseNaturalReboot, bool valueUseNaturalReboot, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningRepeatInterval, int valueWarningRepeatInterval, bool setWarningTitle, string valueWarningTitle, bool setWeekInMonth, RebootScheduleWeeks? valueWeekInMonth, string origName, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbRebootScheduleV2ByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbRebootScheduleV2ByUniqueIdResponse")]
        ReturnRecord SetChbRebootScheduleV2ByUniqueId(out int errorUniqueID, out RebootScheduleV2[] sdkObjects, Version snapinVersion, bool setDay, RebootScheduleDays? valueDay, bool setDayInMonth, RebootScheduleDays? valueDayInMonth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setFrequency, RebootScheduleFrequency valueFrequency, bool setFrequencyFactor, int valueFrequencyFactor, bool setIgnoreMaintenanceMode, bool valueIgnoreMaintenanceMode, bool setMaxOvertimeStartMins, int valueMaxOvertimeStartMins, bool setName, string valueName, bool setRebootDuration, int valueRebootDuration, bool setRestrictToTag, string valueRestrictToTag, bool setStartDate, string valueStartDate, bool setStartTime, TimeSpan valueStartTime, bool setUseNaturalReboot, bool valueUseNaturalReboot, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningRepeatInterval, int valueWarningRepeatInterval, bool setWarningTitle, string valueWarningTitle, bool setWeekInMonth, RebootScheduleWeeks? valueWeekInMonth, int[] uniqueIDs, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbRebootScheduleV2", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbRebootScheduleV2Response")]
        ReturnRecord NewChbRebootScheduleV2(out RebootScheduleV2 sdkObject, Version snapinVersion, string[] propertyName, object[] propertyValue, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootScheduleV2ByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootScheduleV2ByNameResponse")]
        ReturnRecord RemoveChbRebootScheduleV2ByName(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootScheduleV2ByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootScheduleV2ByUniqueIdResponse")]
        ReturnRecord RemoveChbRebootScheduleV2ByUniqueId(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbRebootScheduleV2MetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbRebootScheduleV2MetadataByUniqueIdResponse")]
        ReturnRecord SetChbRebootScheduleV2MetadataByUniqueId(out int errorUniqueID, out RebootScheduleV2[] sdkObjects, Version snapinVersion, Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbRebootScheduleV2MetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbRebootScheduleV2MetadataByNameResponse")]
        ReturnRecord SetChbRebootScheduleV2MetadataByName(out int errorUniqueID, out RebootScheduleV2[] sdkObjects, Version snapinVersion, Dictionary<string, string> metadataMap, string name, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootScheduleV2MetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootScheduleV2MetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbRebootScheduleV2MetadataByUniqueId(out int errorUniqueID, Version snapinVersion, string metadataName, int[] uniqueIDs, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootScheduleV2MetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbRebootScheduleV2MetadataByNameResponse")]
        ReturnRecord RemoveChbRebootScheduleV2MetadataByName(out int errorUniqueID, Version snapinVersion, string metadataname, string name, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbRemotePCAccountByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbRemotePCAccountByUniqueIdResponse")]
        ReturnRecord SetChbRemotePCAccountByUniqueId(out int errorUniqueID, out RemotePCAccount[] sdkObjects, Version snapinVersion, bool setAllowSubfolderMatches, bool valueAllowSubfolderMatches, bool setMachinesExcluded, string[] valueMachinesExcluded, bool setMachinesIncluded, string[] valueMachinesIncluded, bool setOU, string valueOU, int[] uniqueIDs, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbRemotePCAccount", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbRemotePCAccountResponse")]
        ReturnRecord NewChbRemotePCAccount(out RemotePCAccount sdkObject, Version snapinVersion, string[] propertyName, object[] propertyValue, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbRemotePCAccountByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbRemotePCAccountByUniqueIdResponse")]
        ReturnRecord RemoveChbRemotePCAccountByUniqueId(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestChbRemotePCAccountNameAvailable", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestChbRemotePCAccountNameAvailableResponse")]
        ReturnRecord TestChbRemotePCAccountNameAvailable(out bool[] availability, Version snapinVersion, string[] names);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbScopeByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbScopeByUniqueIdResponse")]
        ReturnRecord AddChbScopeByUniqueId(out string errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbScopeByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbScopeByUniqueIdResponse")]
        ReturnRecord RemoveChbScopeByUniqueId(out string errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbServiceConfigurationDataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbServiceConfigurationDataByUniqueIdResponse")]
        ReturnRecord SetChbServiceConfigurationDataByUniqueId(out string errorUniqueID, out ServiceConfigurationData[] sdkObjects, Version snapinVersion, bool setSettingValue, string valueSettingValue, string[] uniqueIDs, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSessionByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSessionByNameResponse")]
        ReturnRecord SetChbSessionByName(out long errorUniqueID, out Session[] sdkObjects, Version snapinVersion, bool setHidden, bool valueHidden, Guid origName, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSessionByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSessionByUniqueIdResponse")]
        ReturnRecord SetChbSessionByUniqueId(out long errorUniqueID, out Session[] sdkObjects, Version snapinVersion, bool setHidden, bool valueHidden, long[] uniqueIDs, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSessionMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSessionMetadataByUniqueIdResponse")]
        ReturnRecord SetChbSessionMetadataByUniqueId(out long errorUniqueID, out Session[] sdkObjects, Version snapinVersion, Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSessionMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSessionMetadataByNameResponse")]
        ReturnRecord SetChbSessionMetadataByName(out long errorUniqueID, out Session[] sdkObjects, Version snapinVersion, Dictionary<string, string> metadataMap, Guid name, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbSessionMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbSessionMetadataByUniqueIdResponse")]
        ReturnRecord RemoveChbSessionMetadataByUniqueId(out long errorUniqueID, Version snapinVersion, string metadataName, long[] uniqueIDs, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbSessionMetadataByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbSessionMetadataByNameResponse")]
        ReturnRecord RemoveChbSessionMetadataByName(out long errorUniqueID, Version snapinVersion, string metadataname, Guid name, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSessionLingerByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSessionLingerByNameResponse")]
        ReturnRecord SetChbSessionLingerByName(out int errorUniqueID, out SessionLinger[] sdkObjects, Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, string origName, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSessionLingerByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSessionLingerByUniqueIdResponse")]
        ReturnRecord SetChbSessionLingerByUniqueId(out int errorUniqueID, out SessionLinger[] sdkObjects, Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, int[] uniqueIDs, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbSessionLinger", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbSessionLingerResponse")]
        ReturnRecord NewChbSessionLinger(out SessionLinger sdkObject, Version snapinVersion, string[] propertyName, object[] propertyValue, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbSessionLingerByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbSessionLingerByNameResponse")]
        ReturnRecord RemoveChbSessionLingerByName(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbSessionLingerByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbSessionLingerByUniqueIdResponse")]
        ReturnRecord RemoveChbSessionLingerByUniqueId(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSessionPreLaunchByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSessionPreLaunchByNameResponse")]
        ReturnRecord SetChbSessionPreLaunchByName(out int errorUniqueID, out SessionPreLaunch[] sdkObjects, Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, string origName, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSessionPreLaunchByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSessionPreLaunchByUniqueIdResponse")]
        ReturnRecord SetChbSessionPreLaunchByUniqueId(out int errorUniqueID, out SessionPreLaunch[] sdkObjects, Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, int[] uniqueIDs, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbSessionPreLaunch", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbSessionPreLaunchResponse")]
        ReturnRecord NewChbSessionPreLaunch(out SessionPreLaunch sdkObject, Version snapinVersion, string[] propertyName, object[] propertyValue, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbSessionPreLaunchByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbSessionPreLaunchByNameResponse")]
        ReturnRecord RemoveChbSessionPreLaunchByName(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbSessionPreLaunchByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbSessionPreLaunchByUniqueIdResponse")]
        ReturnRecord RemoveChbSessionPreLaunchByUniqueId(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSharedDesktopByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSharedDesktopByNameResponse")]
        ReturnRecord SetChbSharedDesktopByName(out int errorUniqueID, out SharedDesktop[] sdkObjects, Version snapinVersion, bool setInMaintenanceMode, bool valueInMaintenanceMode, string origName, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSharedDesktopByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSharedDesktopByUniqueIdResponse")]
        ReturnRecord SetChbSharedDesktopByUniqueId(out int errorUniqueID, out SharedDesktop[] sdkObjects, Version snapinVersion, bool setInMaintenanceMode, bool valueInMaintenanceMode, int[] uniqueIDs, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSite", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSiteResponse")]
        ReturnRecord SetChbSite(out Site[] sdkObjects, Version snapinVersion, bool setAlwaysBypassAuthForCachedResources, bool valueAlwaysBypassAuthForCachedResources, bool setApplicationIconUid, int valueApplicationIconUid, bool setBaseOU, Guid? valueBaseOU, bool setBypassAuthForCachedResources, bool valueBypassAuthForCachedResources, bool setCloudSiteLicense, string valueCloudSiteLicense, bool setCloudValidLicenses, string valueCloudValidLicenses, bool setColorDepth, ColorDepth valueColorDepth, bool setConnectionLeasingEnabled, bool? valueConnectionLeasingEnabled, bool setCredentialForwardingToCloudAllowed, bool valueCredentialForwardingToCloudAllowed, bool setDefaultMinimumFunctionalLevel, FunctionalLevel? valueDefaultMinimumFunctionalLevel, bool setDefaultReuseMachinesWithoutShutdownInOutage, bool valueDefaultReuseMachinesWithoutShutdownInOutage, bool setDeleteResourceLeasesOnLogOff, bool valueDeleteResourceLeasesOnLogOff, bool setDesktopGroupIconUid, int valueDesktopGroupIconUid, bool setDnsResolutionEnabled, bool valueDnsResolutionEnabled, bool setLocalHostCacheEnabled, bool valueLocalHostCacheEnabled, bool setPreferredAccountName, string valuePreferredAccountName, bool setRequireXmlServiceKeyForNFuse, bool valueRequireXmlServiceKeyForNFuse, bool setRequireXmlServiceKeyForSta, bool valueRequireXmlServiceKeyForSta, bool setResourceLeaseValidityPeriodInDays, int valueResourceLeaseValidityPeriodInDays, bool setResourceLeasingEnabled, bool valueResourceLeasingEnabled, bool setReuseMachinesWithoutShutdownInOutageAllowed, bool valueReuseMachinesWithoutShutdownInOutageAllowed, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setTelemetryHeadlessLaunchEnabled, bool valueTelemetryHeadlessLaunchEnabled, bool setTelemetryLaunchMinTimeIntervalMins, int valueTelemetryLaunchMinTimeIntervalMins, bool setTelemetryLaunchShadowDelayMins, int valueTelemetryLaunchShadowDelayMins, bool setTrustManagedAnonymousXmlServiceRequests, bool valueTrustManagedAnonymousXmlServiceRequests, bool setTrustRequestsSentToTheXmlServicePort, bool valueTrustRequestsSentToTheXmlServicePort, bool setUseVerticalScalingForRdsLaunches, bool valueUseVerticalScalingForRdsLaunches, bool setXmlServiceKey1, string valueXmlServiceKey1, bool setXmlServiceKey2, string valueXmlServiceKey2, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSiteMetadata", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSiteMetadataResponse")]
        ReturnRecord SetChbSiteMetadata(out Site[] sdkObjects, Version snapinVersion, Dictionary<string, string> metadataMap, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbSiteMetadata", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbSiteMetadataResponse")]
        ReturnRecord RemoveChbSiteMetadata(Version snapinVersion, string metadataName, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbTagByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbTagByNameResponse")]
        ReturnRecord SetChbTagByName(out int errorUniqueID, out Tag[] sdkObjects, Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, string origName, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbTagByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbTagByUniqueIdResponse")]
        ReturnRecord SetChbTagByUniqueId(out int errorUniqueID, out Tag[] sdkObjects, Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, int[] uniqueIDs, bool isSilent, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbTag", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbTagResponse")]
        ReturnRecord NewChbTag(out Tag sdkObject, Version snapinVersion, string[] propertyName, object[] propertyValue, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbTagByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbTagByNameResponse")]
        ReturnRecord RemoveChbTagByName(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbTagByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbTagByUniqueIdResponse")]
        ReturnRecord RemoveChbTagByUniqueId(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbTagMetadataByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbTagMetadataByUniqueIdResponse")]
        ReturnRecord SetChbTagMetadataByUniqueId(out int errorUniqueID, out Tag[] sdkObjects, Version snapinVersion, Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Guid? loggingId);

        // Operations only the cmdlets of older generator versions call.
        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbGpoBlob", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbGpoBlobResponse")]
        ReturnRecord NewChbGpoBlob(out GpoBlob sdkObject, Version snapinVersion, bool isSiteBlob, string description, Guid? loggingId, string cmdletName);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoBlobByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbGpoBlobByUniqueIdResponse")]
        ReturnRecord RemoveChbGpoBlobByUniqueId(out Guid errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, Guid[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ResetDbInstance", ReplyAction = "http://tempuri.org/IBrokerAdminService/ResetDbInstanceResponse")]
        ReturnRecord ResetDbInstance(Version snapinVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StartBrokerCatalogAnalysis", ReplyAction = "http://tempuri.org/IBrokerAdminService/StartBrokerCatalogAnalysisResponse")]
        ReturnRecord StartBrokerCatalogAnalysis(Version snapinVersion, SdkObjectReference[] objRefs, Guid? loggingId);
    }

    // The types that travel as object values: references, the types Reference.cs lists on SdkObjectReference,
    // and the GPO blob that only the older cmdlets query.
    internal static class BrokerAdminServiceKnownTypes
    {
        public static IEnumerable<Type> GetKnownTypes(ICustomAttributeProvider provider)
        {
            return typeof(SdkObjectReference).GetCustomAttributes<KnownTypeAttribute>().Select(a => a.Type)
                .Concat(new[] { typeof(SdkObjectReference), typeof(SdkObjectReference[]), typeof(GpoBlob), typeof(GpoBlob[]) });
        }
    }
}
