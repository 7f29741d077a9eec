namespace Obrotro.Broker.Admin.SDK.V1
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(ConfigurationName = "Obrotro.Broker.Admin.SDK.V1.IBrokerAdminService")]
    public interface IBrokerAdminService
    {
        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbAdministrator", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbAdministratorResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbAdministrator(out Administrator sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbAdministratorByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbAdministratorByNameResponse")]
        ReturnRecord AddChbAdministratorByName(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbAdministratorByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbAdministratorByUniqueIdResponse")]
        ReturnRecord AddChbAdministratorByUniqueId(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAdministratorByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAdministratorByNameResponse")]
        ReturnRecord RemoveChbAdministratorByName(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAdministratorByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAdministratorByUniqueIdResponse")]
        ReturnRecord RemoveChbAdministratorByUniqueId(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StartBrokerCatalogPvdImagePrepare", ReplyAction = "http://tempuri.org/IBrokerAdminService/StartBrokerCatalogPvdImagePrepareResponse")]
        ReturnRecord StartBrokerCatalogPvdImagePrepare(SdkObjectReference[] objRefs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StartBrokerMachinePvdImagePrepare", ReplyAction = "http://tempuri.org/IBrokerAdminService/StartBrokerMachinePvdImagePrepareResponse")]
        ReturnRecord StartBrokerMachinePvdImagePrepare(SdkObjectReference[] objRefs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/DisconnectBrokerSession", ReplyAction = "http://tempuri.org/IBrokerAdminService/DisconnectBrokerSessionResponse")]
        ReturnRecord DisconnectBrokerSession(SdkObjectReference[] objRefs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/StopBrokerSession", ReplyAction = "http://tempuri.org/IBrokerAdminService/StopBrokerSessionResponse")]
        ReturnRecord StopBrokerSession(SdkObjectReference[] objRefs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SendBrokerSessionMessage", ReplyAction = "http://tempuri.org/IBrokerAdminService/SendBrokerSessionMessageResponse")]
        ReturnRecord SendBrokerSessionMessage(SdkObjectReference[] objRefs, SendMessageStyle MessageStyle, string Title, string Text);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetServiceStatus", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetServiceStatusResponse")]
        ReturnRecord GetServiceStatus(out string status);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetDBConnection", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetDBConnectionResponse")]
        ReturnRecord GetDBConnection(out string dbConnection);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetDBConnection", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetDBConnectionResponse")]
        ReturnRecord SetDBConnection(out string status, string dbConnection);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetDBSchema", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetDBSchemaResponse")]
        ReturnRecord GetDBSchema(out string schema, string scriptType, string databaseName, string serviceGroupName, bool isLocalDb, string sidString);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetPossibleDbVersions", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetPossibleDbVersionsResponse")]
        ReturnRecord GetPossibleDbVersions(out Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetDBVersionChangeScript", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetDBVersionChangeScriptResponse")]
        ReturnRecord GetDBVersionChangeScript(out string schema, out bool needsExclusive, out bool canUndo, string databaseName, Version targetVersion);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/WritePolicyData", ReplyAction = "http://tempuri.org/IBrokerAdminService/WritePolicyDataResponse")]
        ReturnRecord WritePolicyData(byte[] policyData);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ReadPolicyData", ReplyAction = "http://tempuri.org/IBrokerAdminService/ReadPolicyDataResponse")]
        ReturnRecord ReadPolicyData(out byte[] policyData);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetSessionSharingIncompatibleApplication", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetSessionSharingIncompatibleApplicationResponse")]
        ReturnRecord GetSessionSharingIncompatibleApplication(out Application[] apps, int? appUid, int[] desktopGroupUids, ColorDepth? colorDepth, ResourceAudioType? audioType, bool? secureIcaRequired, string[] smartAccessTags);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbConfiguredFTA", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbConfiguredFTAResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbConfiguredFTA(out ConfiguredFTA sdkObject, string[] propertyNames, object[] propertyValues);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/CopyApplication", ReplyAction = "http://tempuri.org/IBrokerAdminService/CopyApplicationResponse")]
        ReturnRecord CopyApplication(out Application newApp, int appUid, int? appFolderUid, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RenameApplication", ReplyAction = "http://tempuri.org/IBrokerAdminService/RenameApplicationResponse")]
        ReturnRecord RenameApplication(out Application updatedApp, int appUid, string displayName, string browserName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/UpdateImportedFTA", ReplyAction = "http://tempuri.org/IBrokerAdminService/UpdateImportedFTAResponse")]
        ReturnRecord UpdateImportedFTA(int[] appDesktopUids);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveImportedFTA", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveImportedFTAResponse")]
        ReturnRecord RemoveImportedFTA(int[] appDesktopGroupUids);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/UpdateNameCache", ReplyAction = "http://tempuri.org/IBrokerAdminService/UpdateNameCacheResponse")]
        ReturnRecord UpdateNameCache(bool machines, bool users);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ResolveUser", ReplyAction = "http://tempuri.org/IBrokerAdminService/ResolveUserResponse")]
        ReturnRecord ResolveUser(out User user, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/TestLicenseServer", ReplyAction = "http://tempuri.org/IBrokerAdminService/TestLicenseServerResponse")]
        ReturnRecord TestLicenseServer(out string testResult, string computerName, int? port);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ResetBrokerLicensingConnection", ReplyAction = "http://tempuri.org/IBrokerAdminService/ResetBrokerLicensingConnectionResponse")]
        ReturnRecord ResetBrokerLicensingConnection();

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbDelayedHostingPowerAction", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbDelayedHostingPowerActionResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbDelayedHostingPowerAction(out DelayedHostingPowerAction sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbDelayedHostingPowerActionByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbDelayedHostingPowerActionByNameResponse")]
        ReturnRecord RemoveChbDelayedHostingPowerActionByName(out long errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbDelayedHostingPowerActionByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbDelayedHostingPowerActionByUniqueIdResponse")]
        ReturnRecord RemoveChbDelayedHostingPowerActionByUniqueId(out long errorUniqueID, string relationshipName, SdkObjectReference relatedObject, long[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbPowerTimeSchemeByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbPowerTimeSchemeByNameResponse")]
        ReturnRecord SetChbPowerTimeSchemeByName(out int errorUniqueID, out PowerTimeScheme[] sdkObjects, bool setDaysOfWeek, TimeSchemeDays valueDaysOfWeek, bool setDesktopGroupUid, int valueDesktopGroupUid, bool setDisplayName, string valueDisplayName, bool setName, string valueName, bool setPeakHours, bool[] valuePeakHours, bool setPoolSize, int[] valuePoolSize, bool setPoolUsingPercentage, bool? valuePoolUsingPercentage, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbPowerTimeSchemeByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbPowerTimeSchemeByUniqueIdResponse")]
        ReturnRecord SetChbPowerTimeSchemeByUniqueId(out int errorUniqueID, out PowerTimeScheme[] sdkObjects, bool setDaysOfWeek, TimeSchemeDays valueDaysOfWeek, bool setDesktopGroupUid, int valueDesktopGroupUid, bool setDisplayName, string valueDisplayName, bool setName, string valueName, bool setPeakHours, bool[] valuePeakHours, bool setPoolSize, int[] valuePoolSize, bool setPoolUsingPercentage, bool? valuePoolUsingPercentage, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbPowerTimeScheme", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbPowerTimeSchemeResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbPowerTimeScheme(out PowerTimeScheme sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbPowerTimeSchemeByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbPowerTimeSchemeByNameResponse")]
        ReturnRecord RemoveChbPowerTimeSchemeByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbPowerTimeSchemeByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbPowerTimeSchemeByUniqueIdResponse")]
        ReturnRecord RemoveChbPowerTimeSchemeByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAccessPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAccessPolicyRuleByNameResponse")]
        ReturnRecord SetChbAccessPolicyRuleByName(out int errorUniqueID, out AccessPolicyRule[] sdkObjects, bool setAddExcludedClientIPs, IPAddressRange[] valueAddExcludedClientIPs, bool setAddExcludedClientNames, string[] valueAddExcludedClientNames, bool setAddExcludedDesktopGroups, SdkObjectReference[] valueAddExcludedDesktopGroups, bool setAddExcludedDesktopKinds, DesktopKind[] valueAddExcludedDesktopKinds, bool setAddExcludedSmartAccessTags, string[] valueAddExcludedSmartAccessTags, bool setAddExcludedTags, SdkObjectReference[] valueAddExcludedTags, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedApplications, SdkObjectReference[] valueAddIncludedApplications, bool setAddIncludedClientIPs, IPAddressRange[] valueAddIncludedClientIPs, bool setAddIncludedClientNames, string[] valueAddIncludedClientNames, bool setAddIncludedDesktopGroups, SdkObjectReference[] valueAddIncludedDesktopGroups, bool setAddIncludedDesktopKinds, DesktopKind[] valueAddIncludedDesktopKinds, bool setAddIncludedSmartAccessTags, string[] valueAddIncludedSmartAccessTags, bool setAddIncludedTags, SdkObjectReference[] valueAddIncludedTags, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setAllowedConnections, AllowedConnection valueAllowedConnections, bool setAllowedProtocols, string[] valueAllowedProtocols, bool setAllowedUsers, AllowedUser valueAllowedUsers, bool setAllowRestart, bool valueAllowRestart, bool setEnabled, bool valueEnabled, bool setExcludedClientIPFilterEnabled, bool valueExcludedClientIPFilterEnabled, bool setExcludedClientIPs, IPAddressRange[] valueExcludedClientIPs, bool setExcludedClientNameFilterEnabled, bool valueExcludedClientNameFilterEnabled, bool setExcludedClientNames, string[] valueExcludedClientNames, bool setExcludedDesktopGroupFilterEnabled, bool valueExcludedDesktopGroupFilterEnabled, bool setExcludedDesktopGroups, SdkObjectReference[] valueExcludedDesktopGroups, bool setExcludedDesktopKindFilterEnabled, bool valueExcludedDesktopKindFilterEnabled, bool setExcludedDesktopKinds, DesktopKind[] valueExcludedDesktopKinds, bool setExcludedSmartAccessFilterEnabled, bool valueExcludedSmartAccessFilterEnabled, bool setExcludedSmartAccessTags, string[] valueExcludedSmartAccessTags, bool setExcludedTagFilterEnabled, bool valueExcludedTagFilterEnabled, bool setExcludedTags, SdkObjectReference[] valueExcludedTags, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIncludedApplicationFilterEnabled, bool valueIncludedApplicationFilterEnabled, bool setIncludedApplications, SdkObjectReference[] valueIncludedApplications, bool setIncludedClientIPFilterEnabled, bool valueIncludedClientIPFilterEnabled, bool setIncludedClientIPs, IPAddressRange[] valueIncludedClientIPs, bool setIncludedClientNameFilterEnabled, bool valueIncludedClientNameFilterEnabled, bool setIncludedClientNames, string[] valueIncludedClientNames, bool setIncludedDesktopGroupFilterEnabled, bool valueIncludedDesktopGroupFilterEnabled, bool setIncludedDesktopGroups, SdkObjectReference[] valueIncludedDesktopGroups, bool setIncludedDesktopKindFilterEnabled, bool valueIncludedDesktopKindFilterEnabled, bool setIncludedDesktopKinds, DesktopKind[] valueIncludedDesktopKinds, bool setIncludedSmartAccessFilterEnabled, bool valueIncludedSmartAccessFilterEnabled, bool setIncludedSmartAccessTags, string[] valueIncludedSmartAccessTags, bool setIncludedTagFilterEnabled, bool valueIncludedTagFilterEnabled, bool setIncludedTags, SdkObjectReference[] valueIncludedTags, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedClientIPs, IPAddressRange[] valueRemoveExcludedClientIPs, bool setRemoveExcludedClientNames, string[] valueRemoveExcludedClientNames, bool setRemoveExcludedDesktopGroups, SdkObjectReference[] valueRemoveExcludedDesktopGroups, bool setRemoveExcludedDesktopKinds, DesktopKind[] valueRemoveExcludedDesktopKinds, bool setRemoveExcludedSmartAccessTags, string[] valueRemoveExcludedSmartAccessTags, bool setRemoveExcludedTags, SdkObjectReference[] valueRemoveExcludedTags, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedApplications, SdkObjectReference[] valueRemoveIncludedApplications, bool setRemoveIncludedClientIPs, IPAddressRange[] valueRemoveIncludedClientIPs, bool setRemoveIncludedClientNames, string[] valueRemoveIncludedClientNames, bool setRemoveIncludedDesktopGroups, SdkObjectReference[] valueRemoveIncludedDesktopGroups, bool setRemoveIncludedDesktopKinds, DesktopKind[] valueRemoveIncludedDesktopKinds, bool setRemoveIncludedSmartAccessTags, string[] valueRemoveIncludedSmartAccessTags, bool setRemoveIncludedTags, SdkObjectReference[] valueRemoveIncludedTags, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAccessPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAccessPolicyRuleByUniqueIdResponse")]
        ReturnRecord SetChbAccessPolicyRuleByUniqueId(out int errorUniqueID, out AccessPolicyRule[] sdkObjects, bool setAddExcludedClientIPs, IPAddressRange[] valueAddExcludedClientIPs, bool setAddExcludedClientNames, string[] valueAddExcludedClientNames, bool setAddExcludedDesktopGroups, SdkObjectReference[] valueAddExcludedDesktopGroups, bool setAddExcludedDesktopKinds, DesktopKind[] valueAddExcludedDesktopKinds, bool setAddExcludedSmartAccessTags, string[] valueAddExcludedSmartAccessTags, bool setAddExcludedTags, SdkObjectReference[] valueAddExcludedTags, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedApplications, SdkObjectReference[] valueAddIncludedApplications, bool setAddIncludedClientIPs, IPAddressRange[] valueAddIncludedClientIPs, bool setAddIncludedClientNames, string[] valueAddIncludedClientNames, bool setAddIncludedDesktopGroups, SdkObjectReference[] valueAddIncludedDesktopGroups, bool setAddIncludedDesktopKinds, DesktopKind[] valueAddIncludedDesktopKinds, bool setAddIncludedSmartAccessTags, string[] valueAddIncludedSmartAccessTags, bool setAddIncludedTags, SdkObjectReference[] valueAddIncludedTags, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setAllowedConnections, AllowedConnection valueAllowedConnections, bool setAllowedProtocols, string[] valueAllowedProtocols, bool setAllowedUsers, AllowedUser valueAllowedUsers, bool setAllowRestart, bool valueAllowRestart, bool setEnabled, bool valueEnabled, bool setExcludedClientIPFilterEnabled, bool valueExcludedClientIPFilterEnabled, bool setExcludedClientIPs, IPAddressRange[] valueExcludedClientIPs, bool setExcludedClientNameFilterEnabled, bool valueExcludedClientNameFilterEnabled, bool setExcludedClientNames, string[] valueExcludedClientNames, bool setExcludedDesktopGroupFilterEnabled, bool valueExcludedDesktopGroupFilterEnabled, bool setExcludedDesktopGroups, SdkObjectReference[] valueExcludedDesktopGroups, bool setExcludedDesktopKindFilterEnabled, bool valueExcludedDesktopKindFilterEnabled, bool setExcludedDesktopKinds, DesktopKind[] valueExcludedDesktopKinds, bool setExcludedSmartAccessFilterEnabled, bool valueExcludedSmartAccessFilterEnabled, bool setExcludedSmartAccessTags, string[] valueExcludedSmartAccessTags, bool setExcludedTagFilterEnabled, bool valueExcludedTagFilterEnabled, bool setExcludedTags, SdkObjectReference[] valueExcludedTags, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIncludedApplicationFilterEnabled, bool valueIncludedApplicationFilterEnabled, bool setIncludedApplications, SdkObjectReference[] valueIncludedApplications, bool setIncludedClientIPFilterEnabled, bool valueIncludedClientIPFilterEnabled, bool setIncludedClientIPs, IPAddressRange[] valueIncludedClientIPs, bool setIncludedClientNameFilterEnabled, bool valueIncludedClientNameFilterEnabled, bool setIncludedClientNames, string[] valueIncludedClientNames, bool setIncludedDesktopGroupFilterEnabled, bool valueIncludedDesktopGroupFilterEnabled, bool setIncludedDesktopGroups, SdkObjectReference[] valueIncludedDesktopGroups, bool setIncludedDesktopKindFilterEnabled, bool valueIncludedDesktopKindFilterEnabled, bool setIncludedDesktopKinds, DesktopKind[] valueIncludedDesktopKinds, bool setIncludedSmartAccessFilterEnabled, bool valueIncludedSmartAccessFilterEnabled, bool setIncludedSmartAccessTags, string[] valueIncludedSmartAccessTags, bool setIncludedTagFilterEnabled, bool valueIncludedTagFilterEnabled, bool setIncludedTags, SdkObjectReference[] valueIncludedTags, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedClientIPs, IPAddressRange[] valueRemoveExcludedClientIPs, bool setRemoveExcludedClientNames, string[] valueRemoveExcludedClientNames, bool setRemoveExcludedDesktopGroups, SdkObjectReference[] valueRemoveExcludedDesktopGroups, bool setRemoveExcludedDesktopKinds, DesktopKind[] valueRemoveExcludedDesktopKinds, bool setRemoveExcludedSmartAccessTags, string[] valueRemoveExcludedSmartAccessTags, bool setRemoveExcludedTags, SdkObjectReference[] valueRemoveExcludedTags, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedApplications, SdkObjectReference[] valueRemoveIncludedApplications, bool setRemoveIncludedClientIPs, IPAddressRange[] valueRemoveIncludedClientIPs, bool setRemoveIncludedClientNames, string[] valueRemoveIncludedClientNames, bool setRemoveIncludedDesktopGroups, SdkObjectReference[] valueRemoveIncludedDesktopGroups, bool setRemoveIncludedDesktopKinds, DesktopKind[] valueRemoveIncludedDesktopKinds, bool setRemoveIncludedSmartAccessTags, string[] valueRemoveIncludedSmartAccessTags, bool setRemoveIncludedTags, SdkObjectReference[] valueRemoveIncludedTags, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbAccessPolicyRule", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbAccessPolicyRuleResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbAccessPolicyRule(out AccessPolicyRule sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAccessPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAccessPolicyRuleByNameResponse")]
        ReturnRecord RemoveChbAccessPolicyRuleByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAccessPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAccessPolicyRuleByUniqueIdResponse")]
        ReturnRecord RemoveChbAccessPolicyRuleByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAssignmentPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAssignmentPolicyRuleByNameResponse")]
        ReturnRecord SetChbAssignmentPolicyRuleByName(out int errorUniqueID, out AssignmentPolicyRule[] sdkObjects, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, ColorDepth? valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIconUid, int? valueIconUid, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setMaxDesktops, int valueMaxDesktops, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, bool? valueSecureIcaRequired, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAssignmentPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAssignmentPolicyRuleByUniqueIdResponse")]
        ReturnRecord SetChbAssignmentPolicyRuleByUniqueId(out int errorUniqueID, out AssignmentPolicyRule[] sdkObjects, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, ColorDepth? valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIconUid, int? valueIconUid, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setMaxDesktops, int valueMaxDesktops, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, bool? valueSecureIcaRequired, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbAssignmentPolicyRule", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbAssignmentPolicyRuleResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbAssignmentPolicyRule(out AssignmentPolicyRule sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAssignmentPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAssignmentPolicyRuleByNameResponse")]
        ReturnRecord RemoveChbAssignmentPolicyRuleByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbAssignmentPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbAssignmentPolicyRuleByUniqueIdResponse")]
        ReturnRecord RemoveChbAssignmentPolicyRuleByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbEntitlementPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbEntitlementPolicyRuleByNameResponse")]
        ReturnRecord SetChbEntitlementPolicyRuleByName(out int errorUniqueID, out EntitlementPolicyRule[] sdkObjects, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, ColorDepth? valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIconUid, int? valueIconUid, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, bool? valueSecureIcaRequired, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbEntitlementPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbEntitlementPolicyRuleByUniqueIdResponse")]
        ReturnRecord SetChbEntitlementPolicyRuleByUniqueId(out int errorUniqueID, out EntitlementPolicyRule[] sdkObjects, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, ColorDepth? valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIconUid, int? valueIconUid, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, bool? valueSecureIcaRequired, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbEntitlementPolicyRule", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbEntitlementPolicyRuleResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbEntitlementPolicyRule(out EntitlementPolicyRule sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbEntitlementPolicyRuleByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbEntitlementPolicyRuleByNameResponse")]
        ReturnRecord RemoveChbEntitlementPolicyRuleByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbEntitlementPolicyRuleByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbEntitlementPolicyRuleByUniqueIdResponse")]
        ReturnRecord RemoveChbEntitlementPolicyRuleByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSite", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSiteResponse")]
        ReturnRecord SetChbSite(out Site[] sdkObjects, bool setApplicationIconUid, int valueApplicationIconUid, bool setApplicationLicenseModel, LicenseModel? valueApplicationLicenseModel, bool setAppLicenseEdition, string valueAppLicenseEdition, bool setBaseOU, Guid? valueBaseOU, bool setColorDepth, ColorDepth valueColorDepth, bool setDesktopGroupIconUid, int valueDesktopGroupIconUid, bool setDesktopLicenseEdition, string valueDesktopLicenseEdition, bool setDesktopLicenseModel, LicenseModel valueDesktopLicenseModel, bool setDnsResolutionEnabled, bool valueDnsResolutionEnabled, bool setLicenseServerName, string valueLicenseServerName, bool setLicenseServerPort, int valueLicenseServerPort, bool setName, string valueName, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setTrustRequestsSentToTheXmlServicePort, bool valueTrustRequestsSentToTheXmlServicePort, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbUserByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbUserByNameResponse")]
        ReturnRecord AddChbUserByName(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbUserByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbUserByUniqueIdResponse")]
        ReturnRecord AddChbUserByUniqueId(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbUserByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbUserByNameResponse")]
        ReturnRecord RemoveChbUserByName(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbUserByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbUserByUniqueIdResponse")]
        ReturnRecord RemoveChbUserByUniqueId(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbIcon", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbIconResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbIcon(out Icon sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbIconByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbIconByUniqueIdResponse")]
        ReturnRecord RemoveChbIconByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAdministratorByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAdministratorByNameResponse")]
        ReturnRecord SetChbAdministratorByName(out string errorUniqueID, out Administrator[] sdkObjects, bool setBrokerAdmin, bool valueBrokerAdmin, bool setEnabled, bool valueEnabled, bool setFullAdmin, bool valueFullAdmin, bool setProvisioningAdmin, bool valueProvisioningAdmin, bool setReadOnly, bool valueReadOnly, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbAdministratorByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbAdministratorByUniqueIdResponse")]
        ReturnRecord SetChbAdministratorByUniqueId(out string errorUniqueID, out Administrator[] sdkObjects, bool setBrokerAdmin, bool valueBrokerAdmin, bool setEnabled, bool valueEnabled, bool setFullAdmin, bool valueFullAdmin, bool setProvisioningAdmin, bool valueProvisioningAdmin, bool setReadOnly, bool valueReadOnly, string[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbPrivateDesktopByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbPrivateDesktopByUniqueIdResponse")]
        ReturnRecord SetChbPrivateDesktopByUniqueId(out int errorUniqueID, out PrivateDesktop[] sdkObjects, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, ColorDepth? valueColorDepth, bool setDescription, string valueDescription, bool setIconUid, int? valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, bool? valueSecureIcaRequired, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSharedDesktopByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSharedDesktopByNameResponse")]
        ReturnRecord SetChbSharedDesktopByName(out int errorUniqueID, out SharedDesktop[] sdkObjects, bool setInMaintenanceMode, bool valueInMaintenanceMode, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSharedDesktopByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSharedDesktopByUniqueIdResponse")]
        ReturnRecord SetChbSharedDesktopByUniqueId(out int errorUniqueID, out SharedDesktop[] sdkObjects, bool setInMaintenanceMode, bool valueInMaintenanceMode, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbTagByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbTagByNameResponse")]
        ReturnRecord SetChbTagByName(out int errorUniqueID, out Tag[] sdkObjects, bool setName, string valueName, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbTagByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbTagByUniqueIdResponse")]
        ReturnRecord SetChbTagByUniqueId(out int errorUniqueID, out Tag[] sdkObjects, bool setName, string valueName, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbTag", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbTagResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbTag(out Tag sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbTagByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbTagByNameResponse")]
        ReturnRecord AddChbTagByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbTagByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbTagByUniqueIdResponse")]
        ReturnRecord AddChbTagByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbTagByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbTagByNameResponse")]
        ReturnRecord RemoveChbTagByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbTagByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbTagByUniqueIdResponse")]
        ReturnRecord RemoveChbTagByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbCatalogByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbCatalogByNameResponse")]
        ReturnRecord SetChbCatalogByName(out int errorUniqueID, out Catalog[] sdkObjects, bool setDescription, string valueDescription, bool setMachinesArePhysical, bool? valueMachinesArePhysical, bool setName, string valueName, bool setPvsAddress, string valuePvsAddress, bool setPvsDomain, string valuePvsDomain, bool setPvsForVM, string[] valuePvsForVM, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbCatalogByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbCatalogByUniqueIdResponse")]
        ReturnRecord SetChbCatalogByUniqueId(out int errorUniqueID, out Catalog[] sdkObjects, bool setDescription, string valueDescription, bool setMachinesArePhysical, bool? valueMachinesArePhysical, bool setName, string valueName, bool setPvsAddress, string valuePvsAddress, bool setPvsDomain, string valuePvsDomain, bool setPvsForVM, string[] valuePvsForVM, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbCatalog", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbCatalogResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbCatalog(out Catalog sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogByNameResponse")]
        ReturnRecord RemoveChbCatalogByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbCatalogByUniqueIdResponse")]
        ReturnRecord RemoveChbCatalogByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorConnectionByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorConnectionByNameResponse")]
        ReturnRecord SetChbHypervisorConnectionByName(out int errorUniqueID, out HypervisorConnection[] sdkObjects, bool setPreferredController, string valuePreferredController, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorConnectionByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHypervisorConnectionByUniqueIdResponse")]
        ReturnRecord SetChbHypervisorConnectionByUniqueId(out int errorUniqueID, out HypervisorConnection[] sdkObjects, bool setPreferredController, string valuePreferredController, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbHypervisorConnection", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbHypervisorConnectionResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbHypervisorConnection(out HypervisorConnection sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorConnectionByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorConnectionByNameResponse")]
        ReturnRecord RemoveChbHypervisorConnectionByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorConnectionByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHypervisorConnectionByUniqueIdResponse")]
        ReturnRecord RemoveChbHypervisorConnectionByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbMachineByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbMachineByNameResponse")]
        ReturnRecord SetChbMachineByName(out int errorUniqueID, out Machine[] sdkObjects, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setHostedMachineId, string valueHostedMachineId, bool setHypervisorConnectionUid, int? valueHypervisorConnectionUid, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbMachineByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbMachineByUniqueIdResponse")]
        ReturnRecord SetChbMachineByUniqueId(out int errorUniqueID, out Machine[] sdkObjects, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setHostedMachineId, string valueHostedMachineId, bool setHypervisorConnectionUid, int? valueHypervisorConnectionUid, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbMachine", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbMachineResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbMachine(out Machine sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbMachineByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbMachineByNameResponse")]
        ReturnRecord AddChbMachineByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbMachineByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbMachineByUniqueIdResponse")]
        ReturnRecord AddChbMachineByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineByNameResponse")]
        ReturnRecord RemoveChbMachineByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name, bool force);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbMachineByUniqueIdResponse")]
        ReturnRecord RemoveChbMachineByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, bool force);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHostingPowerActionByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHostingPowerActionByNameResponse")]
        ReturnRecord SetChbHostingPowerActionByName(out long errorUniqueID, out HostingPowerAction[] sdkObjects, bool setActualPriority, int valueActualPriority, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbHostingPowerActionByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbHostingPowerActionByUniqueIdResponse")]
        ReturnRecord SetChbHostingPowerActionByUniqueId(out long errorUniqueID, out HostingPowerAction[] sdkObjects, bool setActualPriority, int valueActualPriority, long[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbHostingPowerAction", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbHostingPowerActionResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbHostingPowerAction(out HostingPowerAction sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHostingPowerActionByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHostingPowerActionByNameResponse")]
        ReturnRecord RemoveChbHostingPowerActionByName(out long errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbHostingPowerActionByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbHostingPowerActionByUniqueIdResponse")]
        ReturnRecord RemoveChbHostingPowerActionByUniqueId(out long errorUniqueID, string relationshipName, SdkObjectReference relatedObject, long[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetServiceInstance", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetServiceInstanceResponse")]
        ReturnRecord GetServiceInstance(out ServiceInstance brokerServiceInstance);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/ResetServiceGroupMembership", ReplyAction = "http://tempuri.org/IBrokerAdminService/ResetServiceGroupMembershipResponse")]
        ReturnRecord ResetServiceGroupMembership(ServiceInstance configServiceInstance);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetChbAdminPermission", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetChbAdminPermissionResponse")]
        ReturnRecord GetChbAdminPermission(out string[] availableOperations, int? DesktopGroupUid, int? CatalogUid);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddMachinesToDesktopGroup", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddMachinesToDesktopGroupResponse")]
        ReturnRecord AddMachinesToDesktopGroup(out int CreatedCount, SdkObjectReference CatalogRef, SdkObjectReference DesktopGroupRef, int Count);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetChbResource", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetChbResourceResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord GetChbResource(out object[] resources, string user, string[] groups, string clientName, string clientIP, bool? viaAG, string[] smartAccessTags);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetBrokerServiceAddedCapability", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetBrokerServiceAddedCapabilityResponse")]
        ReturnRecord GetBrokerServiceAddedCapability(out string[] capabilities);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetSdkDetails", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetSdkDetailsResponse")]
        [return: MessageParameter(Name = "guid")]
        Guid GetSdkDetails(out int majorVersion, out Version version);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GetChbCommon", ReplyAction = "http://tempuri.org/IBrokerAdminService/GetChbCommonResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord GetChbCommon(out int totalAvailableResultCount, out object[] records, string name, Dictionary<string, object> arguments, Dictionary<string, object> variables, int skip, int maximumResultCount, bool returnTotalAvailableResultCount);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/GroupChbCommon", ReplyAction = "http://tempuri.org/IBrokerAdminService/GroupChbCommonResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord GroupChbCommon(out int totalAvailableResultCount, out GroupInfo[] records, string name, Dictionary<string, object> arguments, Dictionary<string, object> variables, string groupByProperty, int skip, int maximumResultCount, bool returnTotalAvailableResultCount, object ignoredAlwaysPassNull);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationByNameResponse")]
        ReturnRecord SetChbApplicationByName(out int errorUniqueID, out Application[] sdkObjects, bool setAudioRequired, bool valueAudioRequired, bool setAudioType, ResourceAudioType valueAudioType, bool setBrowserName, string valueBrowserName, bool setClientFolder, string valueClientFolder, bool setColorDepth, ColorDepth valueColorDepth, bool setCommandLineArguments, string valueCommandLineArguments, bool setCommandLineExecutable, string valueCommandLineExecutable, bool setCpuPriorityLevel, CpuPriorityLevel valueCpuPriorityLevel, bool setCustomProperties, string valueCustomProperties, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setFolderUid, int valueFolderUid, bool setIconFromClient, bool valueIconFromClient, bool setIconUid, int valueIconUid, bool setSecureCmdLineArgumentsEnabled, bool valueSecureCmdLineArgumentsEnabled, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setShortcutAddedToDesktop, bool valueShortcutAddedToDesktop, bool setShortcutAddedToStartMenu, bool valueShortcutAddedToStartMenu, bool setStartMenuFolder, string valueStartMenuFolder, bool setVisible, bool valueVisible, bool setWaitForPrinterCreation, bool valueWaitForPrinterCreation, bool setWindowHeight, int valueWindowHeight, bool setWindowScale, int valueWindowScale, bool setWindowSizeType, WindowView valueWindowSizeType, bool setWindowWidth, int valueWindowWidth, bool setWorkingDirectory, string valueWorkingDirectory, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationByUniqueIdResponse")]
        ReturnRecord SetChbApplicationByUniqueId(out int errorUniqueID, out Application[] sdkObjects, bool setAudioRequired, bool valueAudioRequired, bool setAudioType, ResourceAudioType valueAudioType, bool setBrowserName, string valueBrowserName, bool setClientFolder, string valueClientFolder, bool setColorDepth, ColorDepth valueColorDepth, bool setCommandLineArguments, string valueCommandLineArguments, bool setCommandLineExecutable, string valueCommandLineExecutable, bool setCpuPriorityLevel, CpuPriorityLevel valueCpuPriorityLevel, bool setCustomProperties, string valueCustomProperties, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setFolderUid, int valueFolderUid, bool setIconFromClient, bool valueIconFromClient, bool setIconUid, int valueIconUid, bool setSecureCmdLineArgumentsEnabled, bool valueSecureCmdLineArgumentsEnabled, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setShortcutAddedToDesktop, bool valueShortcutAddedToDesktop, bool setShortcutAddedToStartMenu, bool valueShortcutAddedToStartMenu, bool setStartMenuFolder, string valueStartMenuFolder, bool setVisible, bool valueVisible, bool setWaitForPrinterCreation, bool valueWaitForPrinterCreation, bool setWindowHeight, int valueWindowHeight, bool setWindowScale, int valueWindowScale, bool setWindowSizeType, WindowView valueWindowSizeType, bool setWindowWidth, int valueWindowWidth, bool setWorkingDirectory, string valueWorkingDirectory, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbApplication", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbApplicationResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbApplication(out Application sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbApplicationByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbApplicationByNameResponse")]
        ReturnRecord AddChbApplicationByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/AddChbApplicationByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/AddChbApplicationByUniqueIdResponse")]
        ReturnRecord AddChbApplicationByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationByNameResponse")]
        ReturnRecord RemoveChbApplicationByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationByUniqueIdResponse")]
        ReturnRecord RemoveChbApplicationByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationFolderByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationFolderByNameResponse")]
        ReturnRecord SetChbApplicationFolderByName(out int errorUniqueID, out ApplicationFolder[] sdkObjects, bool setDescription, string valueDescription, bool setName, string valueName, bool setParentUid, int valueParentUid, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbApplicationFolderByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbApplicationFolderByUniqueIdResponse")]
        ReturnRecord SetChbApplicationFolderByUniqueId(out int errorUniqueID, out ApplicationFolder[] sdkObjects, bool setDescription, string valueDescription, bool setName, string valueName, bool setParentUid, int valueParentUid, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbApplicationFolder", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbApplicationFolderResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbApplicationFolder(out ApplicationFolder sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationFolderByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationFolderByNameResponse")]
        ReturnRecord RemoveChbApplicationFolderByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationFolderByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbApplicationFolderByUniqueIdResponse")]
        ReturnRecord RemoveChbApplicationFolderByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbConfiguredFTAByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbConfiguredFTAByUniqueIdResponse")]
        ReturnRecord RemoveChbConfiguredFTAByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSharedAppDesktopByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSharedAppDesktopByNameResponse")]
        ReturnRecord SetChbSharedAppDesktopByName(out int errorUniqueID, out SharedAppDesktop[] sdkObjects, bool setInMaintenanceMode, bool valueInMaintenanceMode, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbSharedAppDesktopByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbSharedAppDesktopByUniqueIdResponse")]
        ReturnRecord SetChbSharedAppDesktopByUniqueId(out int errorUniqueID, out SharedAppDesktop[] sdkObjects, bool setInMaintenanceMode, bool valueInMaintenanceMode, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbPrivateAppDesktopByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbPrivateAppDesktopByNameResponse")]
        ReturnRecord SetChbPrivateAppDesktopByName(out int errorUniqueID, out PrivateAppDesktop[] sdkObjects, bool setInMaintenanceMode, bool valueInMaintenanceMode, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbPrivateAppDesktopByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbPrivateAppDesktopByUniqueIdResponse")]
        ReturnRecord SetChbPrivateAppDesktopByUniqueId(out int errorUniqueID, out PrivateAppDesktop[] sdkObjects, bool setInMaintenanceMode, bool valueInMaintenanceMode, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupByNameResponse")]
        ReturnRecord SetChbDesktopGroupByName(out int errorUniqueID, out DesktopGroup[] sdkObjects, bool setAutomaticPowerOnForAssigned, bool valueAutomaticPowerOnForAssigned, bool setColorDepth, ColorDepth valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setIconUid, int valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setName, string valueName, bool setOffPeakBufferSizePercent, int valueOffPeakBufferSizePercent, bool setOffPeakDisconnectAction, SessionChangeHostingAction valueOffPeakDisconnectAction, bool setOffPeakDisconnectTimeout, int valueOffPeakDisconnectTimeout, bool setOffPeakExtendedDisconnectAction, SessionChangeHostingAction valueOffPeakExtendedDisconnectAction, bool setOffPeakExtendedDisconnectTimeout, int valueOffPeakExtendedDisconnectTimeout, bool setOffPeakLogOffAction, SessionChangeHostingAction valueOffPeakLogOffAction, bool setOffPeakLogOffTimeout, int valueOffPeakLogOffTimeout, bool setPeakBufferSizePercent, int valuePeakBufferSizePercent, bool setPeakDisconnectAction, SessionChangeHostingAction valuePeakDisconnectAction, bool setPeakDisconnectTimeout, int valuePeakDisconnectTimeout, bool setPeakExtendedDisconnectAction, SessionChangeHostingAction valuePeakExtendedDisconnectAction, bool setPeakExtendedDisconnectTimeout, int valuePeakExtendedDisconnectTimeout, bool setPeakLogOffAction, SessionChangeHostingAction valuePeakLogOffAction, bool setPeakLogOffTimeout, int valuePeakLogOffTimeout, bool setProtocolPriority, string[] valueProtocolPriority, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setShutdownDesktopsAfterUse, bool valueShutdownDesktopsAfterUse, bool setTimeZone, string valueTimeZone, string origName, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbDesktopGroupByUniqueIdResponse")]
        ReturnRecord SetChbDesktopGroupByUniqueId(out int errorUniqueID, out DesktopGroup[] sdkObjects, bool setAutomaticPowerOnForAssigned, bool valueAutomaticPowerOnForAssigned, bool setColorDepth, ColorDepth valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setIconUid, int valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setName, string valueName, bool setOffPeakBufferSizePercent, int valueOffPeakBufferSizePercent, bool setOffPeakDisconnectAction, SessionChangeHostingAction valueOffPeakDisconnectAction, bool setOffPeakDisconnectTimeout, int valueOffPeakDisconnectTimeout, bool setOffPeakExtendedDisconnectAction, SessionChangeHostingAction valueOffPeakExtendedDisconnectAction, bool setOffPeakExtendedDisconnectTimeout, int valueOffPeakExtendedDisconnectTimeout, bool setOffPeakLogOffAction, SessionChangeHostingAction valueOffPeakLogOffAction, bool setOffPeakLogOffTimeout, int valueOffPeakLogOffTimeout, bool setPeakBufferSizePercent, int valuePeakBufferSizePercent, bool setPeakDisconnectAction, SessionChangeHostingAction valuePeakDisconnectAction, bool setPeakDisconnectTimeout, int valuePeakDisconnectTimeout, bool setPeakExtendedDisconnectAction, SessionChangeHostingAction valuePeakExtendedDisconnectAction, bool setPeakExtendedDisconnectTimeout, int valuePeakExtendedDisconnectTimeout, bool setPeakLogOffAction, SessionChangeHostingAction valuePeakLogOffAction, bool setPeakLogOffTimeout, int valuePeakLogOffTimeout, bool setProtocolPriority, string[] valueProtocolPriority, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setShutdownDesktopsAfterUse, bool valueShutdownDesktopsAfterUse, bool setTimeZone, string valueTimeZone, int[] uniqueIDs, bool isSilent);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/NewChbDesktopGroup", ReplyAction = "http://tempuri.org/IBrokerAdminService/NewChbDesktopGroupResponse")]
        [ServiceKnownType("GetKnownTypes", typeof(BrokerAdminServiceKnownTypes))]
        ReturnRecord NewChbDesktopGroup(out DesktopGroup sdkObject, string[] propertyName, object[] propertyValue);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupByNameResponse")]
        ReturnRecord RemoveChbDesktopGroupByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name, bool force);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupByUniqueId", ReplyAction = "http://tempuri.org/IBrokerAdminService/RemoveChbDesktopGroupByUniqueIdResponse")]
        ReturnRecord RemoveChbDesktopGroupByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, bool force);

        [OperationContract(Action = "http://tempuri.org/IBrokerAdminService/SetChbPrivateDesktopByName", ReplyAction = "http://tempuri.org/IBrokerAdminService/SetChbPrivateDesktopByNameResponse")]
        ReturnRecord SetChbPrivateDesktopByName(out int errorUniqueID, out PrivateDesktop[] sdkObjects, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, ColorDepth? valueColorDepth, bool setDescription, string valueDescription, bool setIconUid, int? valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, bool? valueSecureIcaRequired, string origName, bool isSilent);
    }

    /// <summary>
    /// Types that may travel inside the loosely typed parameters and results of the broker admin operations.
    /// </summary>
    internal static class BrokerAdminServiceKnownTypes
    {
        private static readonly Type[] KnownTypes =
        {
            typeof(SdkObjectReference[]),
            typeof(SdkObjectReference),
            typeof(ReturnRecord),
            typeof(Administrator),
            typeof(SendMessageStyle),
            typeof(ColorDepth),
            typeof(ResourceAudioType),
            typeof(Application[]),
            typeof(Application),
            typeof(ApplicationType),
            typeof(CpuPriorityLevel),
            typeof(WindowView),
            typeof(ConfiguredFTA),
            typeof(User),
            typeof(PowerManagementAction),
            typeof(DelayedHostingPowerAction),
            typeof(TimeSchemeDays),
            typeof(PowerTimeScheme[]),
            typeof(PowerTimeScheme),
            typeof(DesktopKind[]),
            typeof(DesktopKind),
            typeof(IPAddressRange[]),
            typeof(IPAddressRange),
            typeof(DesktopGroup[]),
            typeof(DesktopGroup),
            typeof(SessionChangeHostingAction),
            typeof(Tag[]),
            typeof(Tag),
            typeof(User[]),
            typeof(AllowedConnection),
            typeof(AllowedUser),
            typeof(AccessPolicyRule[]),
            typeof(AccessPolicyRule),
            typeof(AssignmentPolicyRule[]),
            typeof(AssignmentPolicyRule),
            typeof(EntitlementPolicyRule[]),
            typeof(EntitlementPolicyRule),
            typeof(LicenseModel),
            typeof(Site[]),
            typeof(Site),
            typeof(Icon),
            typeof(Administrator[]),
            typeof(RegistrationState),
            typeof(DeregistrationReason),
            typeof(DesktopPowerState),
            typeof(PrivateDesktop[]),
            typeof(PrivateDesktop),
            typeof(SharedDesktop[]),
            typeof(SharedDesktop),
            typeof(AllocationType),
            typeof(CatalogKind),
            typeof(Catalog[]),
            typeof(Catalog),
            typeof(HypervisorConnectionState),
            typeof(HypervisorConnection[]),
            typeof(HypervisorConnection),
            typeof(PvdStage),
            typeof(Machine[]),
            typeof(Machine),
            typeof(PowerActionState),
            typeof(HostingPowerAction[]),
            typeof(HostingPowerAction),
            typeof(ApplicationInstance),
            typeof(ApplicationFolder),
            typeof(ImportedFTA),
            typeof(SharedAppDesktop),
            typeof(PrivateAppDesktop),
            typeof(UserDesktopAppAssignment),
            typeof(Desktop),
            typeof(ConnectionFailureReason),
            typeof(MachineInternalState),
            typeof(SessionState),
            typeof(DesktopSummaryState),
            typeof(DesktopUsage),
            typeof(HypervisorAlert),
            typeof(AlertMetric),
            typeof(AlertSeverity),
            typeof(UnconfiguredMachine),
            typeof(Session),
            typeof(Controller),
            typeof(ControllerState),
            typeof(ConnectionLog),
            typeof(GroupInfo[]),
            typeof(GroupInfo),
            typeof(ApplicationFolder[]),
            typeof(SharedAppDesktop[]),
            typeof(PrivateAppDesktop[]),
            typeof(ServiceInstance),
            typeof(Metadata[]),
            typeof(Metadata),
            typeof(string[]),
            typeof(object[]),
            typeof(Dictionary<string, string>),
            typeof(int[]),
            typeof(long[]),
            typeof(bool[]),
            typeof(Dictionary<string, object>),
            typeof(System.Drawing.Size),
            typeof(Version[]),
            typeof(Version),
        };

        public static IEnumerable<Type> GetKnownTypes(ICustomAttributeProvider provider)
        {
            return KnownTypes;
        }
    }
}
