namespace Obrotro.Broker.Admin.SDK.V1 {
    using System;
    
    
    /// <summary>
    ///     Class that provides methods for managing resources within Delivery Controller.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BrokerAdminServiceClient : System.ServiceModel.ClientBase<IBrokerAdminService>, IBrokerAdminService {
        
        public BrokerAdminServiceClient() {
        }
        
#if NETFRAMEWORK
        public BrokerAdminServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BrokerAdminServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BrokerAdminServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
#endif

        public BrokerAdminServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        ///     Creates a new administrator based on the specified properties.
        /// </summary>
        public ReturnRecord NewChbAdministrator(out Administrator sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbAdministrator(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Resolves and adds a user or group to the broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users relationships by sam account name
        ///     or drop the association between a user or group and the broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users relationships by sam account name.
        /// </summary>
        public ReturnRecord AddChbAdministratorByName(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.AddChbAdministratorByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Resolves and adds a user or group to the broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users relationships by ID
        ///     or drop the association between a user or group and the broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users relationships by ID.
        /// </summary>
        public ReturnRecord AddChbAdministratorByUniqueId(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs) {
            return base.Channel.AddChbAdministratorByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Resolves and adds a user or group to the broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users relationships by sam account name
        ///     or drop the association between a user or group and the broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users relationships by sam account name.
        /// </summary>
        public ReturnRecord RemoveChbAdministratorByName(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbAdministratorByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Resolves and adds a user or group to the broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users relationships by ID
        ///     or drop the association between a user or group and the broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users relationships by ID.
        /// </summary>
        public ReturnRecord RemoveChbAdministratorByUniqueId(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs) {
            return base.Channel.RemoveChbAdministratorByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Marks the broker/catalog.machines of Catalogs which need to be prepared to be refreshed
        ///     during next lifecycle event for PVD VMs.
        /// </summary>
        public ReturnRecord StartBrokerCatalogPvdImagePrepare(SdkObjectReference[] objRefs) {
            return base.Channel.StartBrokerCatalogPvdImagePrepare(objRefs);
        }
        
        /// <summary>
        ///     Marks the broker/machine.catalog of Machines which need to be prepared to be refreshed
        ///     during next lifecycle event for PVD VMs.
        /// </summary>
        public ReturnRecord StartBrokerMachinePvdImagePrepare(SdkObjectReference[] objRefs) {
            return base.Channel.StartBrokerMachinePvdImagePrepare(objRefs);
        }
        
        /// <summary>
        ///     Disconnects broker/session.
        /// </summary>
        public ReturnRecord DisconnectBrokerSession(SdkObjectReference[] objRefs) {
            return base.Channel.DisconnectBrokerSession(objRefs);
        }
        
        /// <summary>
        ///     Logs off broker/session.
        /// </summary>
        public ReturnRecord StopBrokerSession(SdkObjectReference[] objRefs) {
            return base.Channel.StopBrokerSession(objRefs);
        }
        
        /// <summary>
        ///     Sends message to user(s) connected to the broker/session.
        /// </summary>
        public ReturnRecord SendBrokerSessionMessage(SdkObjectReference[] objRefs, SendMessageStyle MessageStyle, string Title, string Text) {
            return base.Channel.SendBrokerSessionMessage(objRefs, MessageStyle, Title, Text);
        }
        
        /// <summary>
        ///     Gets Obrotro broker service status. Choose one of the following strings:
        ///     running, stopped, starting, stopping, paused
        /// </summary>
        public ReturnRecord GetServiceStatus(out string status) {
            return base.Channel.GetServiceStatus(out status);
        }
        
        /// <summary>
        ///     Returns the current database connection string.
        /// </summary>
        public ReturnRecord GetDBConnection(out string dbConnection) {
            return base.Channel.GetDBConnection(out dbConnection);
        }
        
        /// <summary>
        ///     Sets the database connection string.
        /// </summary>
        public ReturnRecord SetDBConnection(out string status, string dbConnection) {
            return base.Channel.SetDBConnection(out status, dbConnection);
        }
        
        /// <summary>
        ///     Gets the database schema for the abstract broker database.
        /// </summary>
        public ReturnRecord GetDBSchema(out string schema, string scriptType, string databaseName, string serviceGroupName, bool isLocalDb, string sidString) {
            return base.Channel.GetDBSchema(out schema, scriptType, databaseName, serviceGroupName, isLocalDb, sidString);
        }
        
        /// <summary>
        ///     Gets all the database versions to which this version of the software can
        ///     upgrade, along with (optionally) the current version and all possible
        ///     downgrade versions.
        /// </summary>
        public ReturnRecord GetPossibleDbVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable) {
            return base.Channel.GetPossibleDbVersions(out versions, includeCurrent, includeUpgrades, includeDowngrades, includeUnreachable);
        }
        
        /// <summary>
        ///     Gets a database change script for updating the database to another version.
        /// </summary>
        public ReturnRecord GetDBVersionChangeScript(out string schema, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion) {
            return base.Channel.GetDBVersionChangeScript(out schema, out needsExclusive, out canUndo, databaseName, targetVersion);
        }
        
        /// <summary>
        ///     Write policy data to broker database for policy evaluation.
        /// </summary>
        public ReturnRecord WritePolicyData(byte[] policyData) {
            return base.Channel.WritePolicyData(policyData);
        }
        
        /// <summary>
        ///     Read the policy data from broker database.
        /// </summary>
        public ReturnRecord ReadPolicyData(out byte[] policyData) {
            return base.Channel.ReadPolicyData(out policyData);
        }
        
        public ReturnRecord GetSessionSharingIncompatibleApplication(out Application[] apps, System.Nullable<int> appUid, int[] desktopGroupUids, System.Nullable<ColorDepth> colorDepth, System.Nullable<ResourceAudioType> audioType, System.Nullable<bool> secureIcaRequired, string[] smartAccessTags) {
            return base.Channel.GetSessionSharingIncompatibleApplication(out apps, appUid, desktopGroupUids, colorDepth, audioType, secureIcaRequired, smartAccessTags);
        }
        
        /// <summary>
        ///     Creates a new instance of ConfiguredFTA class based on the specified properties.
        /// </summary>
        public ReturnRecord NewChbConfiguredFTA(out ConfiguredFTA sdkObject, string[] propertyNames, object[] propertyValues) {
            return base.Channel.NewChbConfiguredFTA(out sdkObject, propertyNames, propertyValues);
        }
        
        /// <summary>
        ///     Copy application.
        /// </summary>
        public ReturnRecord CopyApplication(out Application newApp, int appUid, System.Nullable<int> appFolderUid, bool isSilent) {
            return base.Channel.CopyApplication(out newApp, appUid, appFolderUid, isSilent);
        }
        
        /// <summary>
        ///     Rename application.
        /// </summary>
        public ReturnRecord RenameApplication(out Application updatedApp, int appUid, string displayName, string browserName, bool isSilent) {
            return base.Channel.RenameApplication(out updatedApp, appUid, displayName, browserName, isSilent);
        }
        
        /// <summary>
        ///     Update imported FTA for App-Desktop group.
        /// </summary>
        public ReturnRecord UpdateImportedFTA(int[] appDesktopUids) {
            return base.Channel.UpdateImportedFTA(appDesktopUids);
        }
        
        /// <summary>
        ///     Remove imported FTA for App-Desktop group.
        /// </summary>
        public ReturnRecord RemoveImportedFTA(int[] appDesktopGroupUids) {
            return base.Channel.RemoveImportedFTA(appDesktopGroupUids);
        }
        
        /// <summary>
        ///     Updates the name cache. Required for resolving user to sid, getting user related result from GetChbCommon api.
        ///     Assignment policy and entitlement policy require user sid, this api should be called if it fails to resolve user to sid.
        /// </summary>
        public ReturnRecord UpdateNameCache(bool machines, bool users) {
            return base.Channel.UpdateNameCache(machines, users);
        }
        
        /// <summary>
        ///     Resolves name to user object in Active Directory, if found.
        /// </summary>
        public ReturnRecord ResolveUser(out User user, string name) {
            return base.Channel.ResolveUser(out user, name);
        }
        
        /// <summary>
        ///     Tests for connectivity with the license server.
        /// </summary>
        public ReturnRecord TestLicenseServer(out string testResult, string computerName, System.Nullable<int> port) {
            return base.Channel.TestLicenseServer(out testResult, computerName, port);
        }
        
        /// <summary>
        ///     Issues a request to reset the license server connection.
        /// </summary>
        public ReturnRecord ResetBrokerLicensingConnection() {
            return base.Channel.ResetBrokerLicensingConnection();
        }
        
        /// <summary>
        ///     Creates a new delayed hosting power action based on the specified properties.
        ///     Set the HostingTag and Action properties before invoking Commit to save the delayed hosting power action.
        /// </summary>
        public ReturnRecord NewChbDelayedHostingPowerAction(out DelayedHostingPowerAction sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbDelayedHostingPowerAction(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Removes delayed hosting power action.
        /// </summary>
        public ReturnRecord RemoveChbDelayedHostingPowerActionByName(out long errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbDelayedHostingPowerActionByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Removes delayed hosting power action.
        /// </summary>
        public ReturnRecord RemoveChbDelayedHostingPowerActionByUniqueId(out long errorUniqueID, string relationshipName, SdkObjectReference relatedObject, long[] uniqueIDs) {
            return base.Channel.RemoveChbDelayedHostingPowerActionByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbPowerTimeSchemeByName(out int errorUniqueID, out PowerTimeScheme[] sdkObjects, bool setDaysOfWeek, TimeSchemeDays valueDaysOfWeek, bool setDesktopGroupUid, int valueDesktopGroupUid, bool setDisplayName, string valueDisplayName, bool setName, string valueName, bool setPeakHours, bool[] valuePeakHours, bool setPoolSize, int[] valuePoolSize, bool setPoolUsingPercentage, System.Nullable<bool> valuePoolUsingPercentage, string origName, bool isSilent) {
            return base.Channel.SetChbPowerTimeSchemeByName(out errorUniqueID, out sdkObjects, setDaysOfWeek, valueDaysOfWeek, setDesktopGroupUid, valueDesktopGroupUid, setDisplayName, valueDisplayName, setName, valueName, setPeakHours, valuePeakHours, setPoolSize, valuePoolSize, setPoolUsingPercentage, valuePoolUsingPercentage, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbPowerTimeSchemeByUniqueId(out int errorUniqueID, out PowerTimeScheme[] sdkObjects, bool setDaysOfWeek, TimeSchemeDays valueDaysOfWeek, bool setDesktopGroupUid, int valueDesktopGroupUid, bool setDisplayName, string valueDisplayName, bool setName, string valueName, bool setPeakHours, bool[] valuePeakHours, bool setPoolSize, int[] valuePoolSize, bool setPoolUsingPercentage, System.Nullable<bool> valuePoolUsingPercentage, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbPowerTimeSchemeByUniqueId(out errorUniqueID, out sdkObjects, setDaysOfWeek, valueDaysOfWeek, setDesktopGroupUid, valueDesktopGroupUid, setDisplayName, valueDisplayName, setName, valueName, setPeakHours, valuePeakHours, setPoolSize, valuePoolSize, setPoolUsingPercentage, valuePoolUsingPercentage, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Creates a new power time scheme based on the specified properties.
        ///     Set the DaysOfWeek, DesktopGroupUid, DisplayName, Name, PeakHours, PoolingAdvanceOn, PoolSize properties
        ///     and any other required relationships before invoking Commit to save the power time scheme.
        /// </summary>
        public ReturnRecord NewChbPowerTimeScheme(out PowerTimeScheme sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbPowerTimeScheme(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Removes power time scheme.
        /// </summary>
        public ReturnRecord RemoveChbPowerTimeSchemeByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbPowerTimeSchemeByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Removes power time scheme.
        /// </summary>
        public ReturnRecord RemoveChbPowerTimeSchemeByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.RemoveChbPowerTimeSchemeByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.<br />
        ///     Note: The filter provided should only select objects in the same level of hierarchy.<br />
        ///     These can be either configuration objects or machine access objects.
        /// </summary>
        public ReturnRecord SetChbAccessPolicyRuleByName(out int errorUniqueID, out AccessPolicyRule[] sdkObjects, bool setAddExcludedClientIPs, IPAddressRange[] valueAddExcludedClientIPs, bool setAddExcludedClientNames, string[] valueAddExcludedClientNames, bool setAddExcludedDesktopGroups, SdkObjectReference[] valueAddExcludedDesktopGroups, bool setAddExcludedDesktopKinds, DesktopKind[] valueAddExcludedDesktopKinds, bool setAddExcludedSmartAccessTags, string[] valueAddExcludedSmartAccessTags, bool setAddExcludedTags, SdkObjectReference[] valueAddExcludedTags, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedApplications, SdkObjectReference[] valueAddIncludedApplications, bool setAddIncludedClientIPs, IPAddressRange[] valueAddIncludedClientIPs, bool setAddIncludedClientNames, string[] valueAddIncludedClientNames, bool setAddIncludedDesktopGroups, SdkObjectReference[] valueAddIncludedDesktopGroups, bool setAddIncludedDesktopKinds, DesktopKind[] valueAddIncludedDesktopKinds, bool setAddIncludedSmartAccessTags, string[] valueAddIncludedSmartAccessTags, bool setAddIncludedTags, SdkObjectReference[] valueAddIncludedTags, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setAllowedConnections, AllowedConnection valueAllowedConnections, bool setAllowedProtocols, string[] valueAllowedProtocols, bool setAllowedUsers, AllowedUser valueAllowedUsers, bool setAllowRestart, bool valueAllowRestart, bool setEnabled, bool valueEnabled, bool setExcludedClientIPFilterEnabled, bool valueExcludedClientIPFilterEnabled, bool setExcludedClientIPs, IPAddressRange[] valueExcludedClientIPs, bool setExcludedClientNameFilterEnabled, bool valueExcludedClientNameFilterEnabled, bool setExcludedClientNames, string[] valueExcludedClientNames, bool setExcludedDesktopGroupFilterEnabled, bool valueExcludedDesktopGroupFilterEnabled, bool setExcludedDesktopGroups, SdkObjectReference[] valueExcludedDesktopGroups, bool setExcludedDesktopKindFilterEnabled, bool valueExcludedDesktopKindFilterEnabled, bool setExcludedDesktopKinds, DesktopKind[] valueExcludedDesktopKinds, bool setExcludedSmartAccessFilterEnabled, bool valueExcludedSmartAccessFilterEnabled, bool setExcludedSmartAccessTags, string[] valueExcludedSmartAccessTags, bool setExcludedTagFilterEnabled, bool valueExcludedTagFilterEnabled, bool setExcludedTags, SdkObjectReference[] valueExcludedTags, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIncludedApplicationFilterEnabled, bool valueIncludedApplicationFilterEnabled, bool setIncludedApplications, SdkObjectReference[] valueIncludedApplications, bool setIncludedClientIPFilterEnabled, bool valueIncludedClientIPFilterEnabled, bool setIncludedClientIPs, IPAddressRange[] valueIncludedClientIPs, bool setIncludedClientNameFilterEnabled, bool valueIncludedClientNameFilterEnabled, bool setIncludedClientNames, string[] valueIncludedClientNames, bool setIncludedDesktopGroupFilterEnabled, bool valueIncludedDesktopGroupFilterEnabled, bool setIncludedDesktopGroups, SdkObjectReference[] valueIncludedDesktopGroups, bool setIncludedDesktopKindFilterEnabled, bool valueIncludedDesktopKindFilterEnabled, bool setIncludedDesktopKinds, DesktopKind[] valueIncludedDesktopKinds, bool setIncludedSmartAccessFilterEnabled, bool valueIncludedSmartAccessFilterEnabled, bool setIncludedSmartAccessTags, string[] valueIncludedSmartAccessTags, bool setIncludedTagFilterEnabled, bool valueIncludedTagFilterEnabled, bool setIncludedTags, SdkObjectReference[] valueIncludedTags, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedClientIPs, IPAddressRange[] valueRemoveExcludedClientIPs, bool setRemoveExcludedClientNames, string[] valueRemoveExcludedClientNames, bool setRemoveExcludedDesktopGroups, SdkObjectReference[] valueRemoveExcludedDesktopGroups, bool setRemoveExcludedDesktopKinds, DesktopKind[] valueRemoveExcludedDesktopKinds, bool setRemoveExcludedSmartAccessTags, string[] valueRemoveExcludedSmartAccessTags, bool setRemoveExcludedTags, SdkObjectReference[] valueRemoveExcludedTags, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedApplications, SdkObjectReference[] valueRemoveIncludedApplications, bool setRemoveIncludedClientIPs, IPAddressRange[] valueRemoveIncludedClientIPs, bool setRemoveIncludedClientNames, string[] valueRemoveIncludedClientNames, bool setRemoveIncludedDesktopGroups, SdkObjectReference[] valueRemoveIncludedDesktopGroups, bool setRemoveIncludedDesktopKinds, DesktopKind[] valueRemoveIncludedDesktopKinds, bool setRemoveIncludedSmartAccessTags, string[] valueRemoveIncludedSmartAccessTags, bool setRemoveIncludedTags, SdkObjectReference[] valueRemoveIncludedTags, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, string origName, bool isSilent) {
            return base.Channel.SetChbAccessPolicyRuleByName(out errorUniqueID, out sdkObjects, setAddExcludedClientIPs, valueAddExcludedClientIPs, setAddExcludedClientNames, valueAddExcludedClientNames, setAddExcludedDesktopGroups, valueAddExcludedDesktopGroups, setAddExcludedDesktopKinds, valueAddExcludedDesktopKinds, setAddExcludedSmartAccessTags, valueAddExcludedSmartAccessTags, setAddExcludedTags, valueAddExcludedTags, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedApplications, valueAddIncludedApplications, setAddIncludedClientIPs, valueAddIncludedClientIPs, setAddIncludedClientNames, valueAddIncludedClientNames, setAddIncludedDesktopGroups, valueAddIncludedDesktopGroups, setAddIncludedDesktopKinds, valueAddIncludedDesktopKinds, setAddIncludedSmartAccessTags, valueAddIncludedSmartAccessTags, setAddIncludedTags, valueAddIncludedTags, setAddIncludedUsers, valueAddIncludedUsers, setAllowedConnections, valueAllowedConnections, setAllowedProtocols, valueAllowedProtocols, setAllowedUsers, valueAllowedUsers, setAllowRestart, valueAllowRestart, setEnabled, valueEnabled, setExcludedClientIPFilterEnabled, valueExcludedClientIPFilterEnabled, setExcludedClientIPs, valueExcludedClientIPs, setExcludedClientNameFilterEnabled, valueExcludedClientNameFilterEnabled, setExcludedClientNames, valueExcludedClientNames, setExcludedDesktopGroupFilterEnabled, valueExcludedDesktopGroupFilterEnabled, setExcludedDesktopGroups, valueExcludedDesktopGroups, setExcludedDesktopKindFilterEnabled, valueExcludedDesktopKindFilterEnabled, setExcludedDesktopKinds, valueExcludedDesktopKinds, setExcludedSmartAccessFilterEnabled, valueExcludedSmartAccessFilterEnabled, setExcludedSmartAccessTags, valueExcludedSmartAccessTags, setExcludedTagFilterEnabled, valueExcludedTagFilterEnabled, setExcludedTags, valueExcludedTags, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIncludedApplicationFilterEnabled, valueIncludedApplicationFilterEnabled, setIncludedApplications, valueIncludedApplications, setIncludedClientIPFilterEnabled, valueIncludedClientIPFilterEnabled, setIncludedClientIPs, valueIncludedClientIPs, setIncludedClientNameFilterEnabled, valueIncludedClientNameFilterEnabled, setIncludedClientNames, valueIncludedClientNames, setIncludedDesktopGroupFilterEnabled, valueIncludedDesktopGroupFilterEnabled, setIncludedDesktopGroups, valueIncludedDesktopGroups, setIncludedDesktopKindFilterEnabled, valueIncludedDesktopKindFilterEnabled, setIncludedDesktopKinds, valueIncludedDesktopKinds, setIncludedSmartAccessFilterEnabled, valueIncludedSmartAccessFilterEnabled, setIncludedSmartAccessTags, valueIncludedSmartAccessTags, setIncludedTagFilterEnabled, valueIncludedTagFilterEnabled, setIncludedTags, valueIncludedTags, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setRemoveExcludedClientIPs, valueRemoveExcludedClientIPs, setRemoveExcludedClientNames, valueRemoveExcludedClientNames, setRemoveExcludedDesktopGroups, valueRemoveExcludedDesktopGroups, setRemoveExcludedDesktopKinds, valueRemoveExcludedDesktopKinds, setRemoveExcludedSmartAccessTags, valueRemoveExcludedSmartAccessTags, setRemoveExcludedTags, valueRemoveExcludedTags, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedApplications, valueRemoveIncludedApplications, setRemoveIncludedClientIPs, valueRemoveIncludedClientIPs, setRemoveIncludedClientNames, valueRemoveIncludedClientNames, setRemoveIncludedDesktopGroups, valueRemoveIncludedDesktopGroups, setRemoveIncludedDesktopKinds, valueRemoveIncludedDesktopKinds, setRemoveIncludedSmartAccessTags, valueRemoveIncludedSmartAccessTags, setRemoveIncludedTags, valueRemoveIncludedTags, setRemoveIncludedUsers, valueRemoveIncludedUsers, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.<br />
        ///     Note: The filter provided should only select objects in the same level of hierarchy.<br />
        ///     These can be either configuration objects or machine access objects.
        /// </summary>
        public ReturnRecord SetChbAccessPolicyRuleByUniqueId(out int errorUniqueID, out AccessPolicyRule[] sdkObjects, bool setAddExcludedClientIPs, IPAddressRange[] valueAddExcludedClientIPs, bool setAddExcludedClientNames, string[] valueAddExcludedClientNames, bool setAddExcludedDesktopGroups, SdkObjectReference[] valueAddExcludedDesktopGroups, bool setAddExcludedDesktopKinds, DesktopKind[] valueAddExcludedDesktopKinds, bool setAddExcludedSmartAccessTags, string[] valueAddExcludedSmartAccessTags, bool setAddExcludedTags, SdkObjectReference[] valueAddExcludedTags, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedApplications, SdkObjectReference[] valueAddIncludedApplications, bool setAddIncludedClientIPs, IPAddressRange[] valueAddIncludedClientIPs, bool setAddIncludedClientNames, string[] valueAddIncludedClientNames, bool setAddIncludedDesktopGroups, SdkObjectReference[] valueAddIncludedDesktopGroups, bool setAddIncludedDesktopKinds, DesktopKind[] valueAddIncludedDesktopKinds, bool setAddIncludedSmartAccessTags, string[] valueAddIncludedSmartAccessTags, bool setAddIncludedTags, SdkObjectReference[] valueAddIncludedTags, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setAllowedConnections, AllowedConnection valueAllowedConnections, bool setAllowedProtocols, string[] valueAllowedProtocols, bool setAllowedUsers, AllowedUser valueAllowedUsers, bool setAllowRestart, bool valueAllowRestart, bool setEnabled, bool valueEnabled, bool setExcludedClientIPFilterEnabled, bool valueExcludedClientIPFilterEnabled, bool setExcludedClientIPs, IPAddressRange[] valueExcludedClientIPs, bool setExcludedClientNameFilterEnabled, bool valueExcludedClientNameFilterEnabled, bool setExcludedClientNames, string[] valueExcludedClientNames, bool setExcludedDesktopGroupFilterEnabled, bool valueExcludedDesktopGroupFilterEnabled, bool setExcludedDesktopGroups, SdkObjectReference[] valueExcludedDesktopGroups, bool setExcludedDesktopKindFilterEnabled, bool valueExcludedDesktopKindFilterEnabled, bool setExcludedDesktopKinds, DesktopKind[] valueExcludedDesktopKinds, bool setExcludedSmartAccessFilterEnabled, bool valueExcludedSmartAccessFilterEnabled, bool setExcludedSmartAccessTags, string[] valueExcludedSmartAccessTags, bool setExcludedTagFilterEnabled, bool valueExcludedTagFilterEnabled, bool setExcludedTags, SdkObjectReference[] valueExcludedTags, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIncludedApplicationFilterEnabled, bool valueIncludedApplicationFilterEnabled, bool setIncludedApplications, SdkObjectReference[] valueIncludedApplications, bool setIncludedClientIPFilterEnabled, bool valueIncludedClientIPFilterEnabled, bool setIncludedClientIPs, IPAddressRange[] valueIncludedClientIPs, bool setIncludedClientNameFilterEnabled, bool valueIncludedClientNameFilterEnabled, bool setIncludedClientNames, string[] valueIncludedClientNames, bool setIncludedDesktopGroupFilterEnabled, bool valueIncludedDesktopGroupFilterEnabled, bool setIncludedDesktopGroups, SdkObjectReference[] valueIncludedDesktopGroups, bool setIncludedDesktopKindFilterEnabled, bool valueIncludedDesktopKindFilterEnabled, bool setIncludedDesktopKinds, DesktopKind[] valueIncludedDesktopKinds, bool setIncludedSmartAccessFilterEnabled, bool valueIncludedSmartAccessFilterEnabled, bool setIncludedSmartAccessTags, string[] valueIncludedSmartAccessTags, bool setIncludedTagFilterEnabled, bool valueIncludedTagFilterEnabled, bool setIncludedTags, SdkObjectReference[] valueIncludedTags, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedClientIPs, IPAddressRange[] valueRemoveExcludedClientIPs, bool setRemoveExcludedClientNames, string[] valueRemoveExcludedClientNames, bool setRemoveExcludedDesktopGroups, SdkObjectReference[] valueRemoveExcludedDesktopGroups, bool setRemoveExcludedDesktopKinds, DesktopKind[] valueRemoveExcludedDesktopKinds, bool setRemoveExcludedSmartAccessTags, string[] valueRemoveExcludedSmartAccessTags, bool setRemoveExcludedTags, SdkObjectReference[] valueRemoveExcludedTags, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedApplications, SdkObjectReference[] valueRemoveIncludedApplications, bool setRemoveIncludedClientIPs, IPAddressRange[] valueRemoveIncludedClientIPs, bool setRemoveIncludedClientNames, string[] valueRemoveIncludedClientNames, bool setRemoveIncludedDesktopGroups, SdkObjectReference[] valueRemoveIncludedDesktopGroups, bool setRemoveIncludedDesktopKinds, DesktopKind[] valueRemoveIncludedDesktopKinds, bool setRemoveIncludedSmartAccessTags, string[] valueRemoveIncludedSmartAccessTags, bool setRemoveIncludedTags, SdkObjectReference[] valueRemoveIncludedTags, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbAccessPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, setAddExcludedClientIPs, valueAddExcludedClientIPs, setAddExcludedClientNames, valueAddExcludedClientNames, setAddExcludedDesktopGroups, valueAddExcludedDesktopGroups, setAddExcludedDesktopKinds, valueAddExcludedDesktopKinds, setAddExcludedSmartAccessTags, valueAddExcludedSmartAccessTags, setAddExcludedTags, valueAddExcludedTags, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedApplications, valueAddIncludedApplications, setAddIncludedClientIPs, valueAddIncludedClientIPs, setAddIncludedClientNames, valueAddIncludedClientNames, setAddIncludedDesktopGroups, valueAddIncludedDesktopGroups, setAddIncludedDesktopKinds, valueAddIncludedDesktopKinds, setAddIncludedSmartAccessTags, valueAddIncludedSmartAccessTags, setAddIncludedTags, valueAddIncludedTags, setAddIncludedUsers, valueAddIncludedUsers, setAllowedConnections, valueAllowedConnections, setAllowedProtocols, valueAllowedProtocols, setAllowedUsers, valueAllowedUsers, setAllowRestart, valueAllowRestart, setEnabled, valueEnabled, setExcludedClientIPFilterEnabled, valueExcludedClientIPFilterEnabled, setExcludedClientIPs, valueExcludedClientIPs, setExcludedClientNameFilterEnabled, valueExcludedClientNameFilterEnabled, setExcludedClientNames, valueExcludedClientNames, setExcludedDesktopGroupFilterEnabled, valueExcludedDesktopGroupFilterEnabled, setExcludedDesktopGroups, valueExcludedDesktopGroups, setExcludedDesktopKindFilterEnabled, valueExcludedDesktopKindFilterEnabled, setExcludedDesktopKinds, valueExcludedDesktopKinds, setExcludedSmartAccessFilterEnabled, valueExcludedSmartAccessFilterEnabled, setExcludedSmartAccessTags, valueExcludedSmartAccessTags, setExcludedTagFilterEnabled, valueExcludedTagFilterEnabled, setExcludedTags, valueExcludedTags, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIncludedApplicationFilterEnabled, valueIncludedApplicationFilterEnabled, setIncludedApplications, valueIncludedApplications, setIncludedClientIPFilterEnabled, valueIncludedClientIPFilterEnabled, setIncludedClientIPs, valueIncludedClientIPs, setIncludedClientNameFilterEnabled, valueIncludedClientNameFilterEnabled, setIncludedClientNames, valueIncludedClientNames, setIncludedDesktopGroupFilterEnabled, valueIncludedDesktopGroupFilterEnabled, setIncludedDesktopGroups, valueIncludedDesktopGroups, setIncludedDesktopKindFilterEnabled, valueIncludedDesktopKindFilterEnabled, setIncludedDesktopKinds, valueIncludedDesktopKinds, setIncludedSmartAccessFilterEnabled, valueIncludedSmartAccessFilterEnabled, setIncludedSmartAccessTags, valueIncludedSmartAccessTags, setIncludedTagFilterEnabled, valueIncludedTagFilterEnabled, setIncludedTags, valueIncludedTags, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setRemoveExcludedClientIPs, valueRemoveExcludedClientIPs, setRemoveExcludedClientNames, valueRemoveExcludedClientNames, setRemoveExcludedDesktopGroups, valueRemoveExcludedDesktopGroups, setRemoveExcludedDesktopKinds, valueRemoveExcludedDesktopKinds, setRemoveExcludedSmartAccessTags, valueRemoveExcludedSmartAccessTags, setRemoveExcludedTags, valueRemoveExcludedTags, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedApplications, valueRemoveIncludedApplications, setRemoveIncludedClientIPs, valueRemoveIncludedClientIPs, setRemoveIncludedClientNames, valueRemoveIncludedClientNames, setRemoveIncludedDesktopGroups, valueRemoveIncludedDesktopGroups, setRemoveIncludedDesktopKinds, valueRemoveIncludedDesktopKinds, setRemoveIncludedSmartAccessTags, valueRemoveIncludedSmartAccessTags, setRemoveIncludedTags, valueRemoveIncludedTags, setRemoveIncludedUsers, valueRemoveIncludedUsers, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Creates a new access policy rule based on the specified properties.
        /// </summary>
        public ReturnRecord NewChbAccessPolicyRule(out AccessPolicyRule sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbAccessPolicyRule(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Removes access policy rule.
        /// </summary>
        public ReturnRecord RemoveChbAccessPolicyRuleByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbAccessPolicyRuleByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Removes access policy rule.
        /// </summary>
        public ReturnRecord RemoveChbAccessPolicyRuleByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.RemoveChbAccessPolicyRuleByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbAssignmentPolicyRuleByName(out int errorUniqueID, out AssignmentPolicyRule[] sdkObjects, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setMaxDesktops, int valueMaxDesktops, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent) {
            return base.Channel.SetChbAssignmentPolicyRuleByName(out errorUniqueID, out sdkObjects, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIconUid, valueIconUid, setIncludedUsers, valueIncludedUsers, setMaxDesktops, valueMaxDesktops, setName, valueName, setPublishedName, valuePublishedName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setSecureIcaRequired, valueSecureIcaRequired, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbAssignmentPolicyRuleByUniqueId(out int errorUniqueID, out AssignmentPolicyRule[] sdkObjects, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setMaxDesktops, int valueMaxDesktops, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbAssignmentPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIconUid, valueIconUid, setIncludedUsers, valueIncludedUsers, setMaxDesktops, valueMaxDesktops, setName, valueName, setPublishedName, valuePublishedName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setSecureIcaRequired, valueSecureIcaRequired, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Creates a new assignment policy rule based on the specified properties.
        /// </summary>
        public ReturnRecord NewChbAssignmentPolicyRule(out AssignmentPolicyRule sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbAssignmentPolicyRule(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Removes assignment policy rule.
        /// </summary>
        public ReturnRecord RemoveChbAssignmentPolicyRuleByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbAssignmentPolicyRuleByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Removes assignment policy rule.
        /// </summary>
        public ReturnRecord RemoveChbAssignmentPolicyRuleByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.RemoveChbAssignmentPolicyRuleByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbEntitlementPolicyRuleByName(out int errorUniqueID, out EntitlementPolicyRule[] sdkObjects, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent) {
            return base.Channel.SetChbEntitlementPolicyRuleByName(out errorUniqueID, out sdkObjects, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIconUid, valueIconUid, setIncludedUsers, valueIncludedUsers, setName, valueName, setPublishedName, valuePublishedName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setSecureIcaRequired, valueSecureIcaRequired, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbEntitlementPolicyRuleByUniqueId(out int errorUniqueID, out EntitlementPolicyRule[] sdkObjects, bool setAddExcludedUsers, SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUsers, SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbEntitlementPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIconUid, valueIconUid, setIncludedUsers, valueIncludedUsers, setName, valueName, setPublishedName, valuePublishedName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setSecureIcaRequired, valueSecureIcaRequired, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Creates a new entitlement policy rule based on the specified properties.
        /// </summary>
        public ReturnRecord NewChbEntitlementPolicyRule(out EntitlementPolicyRule sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbEntitlementPolicyRule(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Removes entitlement policy rule.
        /// </summary>
        public ReturnRecord RemoveChbEntitlementPolicyRuleByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbEntitlementPolicyRuleByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Removes entitlement policy rule.
        /// </summary>
        public ReturnRecord RemoveChbEntitlementPolicyRuleByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.RemoveChbEntitlementPolicyRuleByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        ///     Note: The broker/site object is a singleton in the broker, hence name and unique id parameters are ignored
        /// </summary>
        public ReturnRecord SetChbSite(out Site[] sdkObjects, bool setApplicationIconUid, int valueApplicationIconUid, bool setApplicationLicenseModel, System.Nullable<LicenseModel> valueApplicationLicenseModel, bool setAppLicenseEdition, string valueAppLicenseEdition, bool setBaseOU, System.Nullable<System.Guid> valueBaseOU, bool setColorDepth, ColorDepth valueColorDepth, bool setDesktopGroupIconUid, int valueDesktopGroupIconUid, bool setDesktopLicenseEdition, string valueDesktopLicenseEdition, bool setDesktopLicenseModel, LicenseModel valueDesktopLicenseModel, bool setDnsResolutionEnabled, bool valueDnsResolutionEnabled, bool setLicenseServerName, string valueLicenseServerName, bool setLicenseServerPort, int valueLicenseServerPort, bool setName, string valueName, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setTrustRequestsSentToTheXmlServicePort, bool valueTrustRequestsSentToTheXmlServicePort, bool isSilent) {
            return base.Channel.SetChbSite(out sdkObjects, setApplicationIconUid, valueApplicationIconUid, setApplicationLicenseModel, valueApplicationLicenseModel, setAppLicenseEdition, valueAppLicenseEdition, setBaseOU, valueBaseOU, setColorDepth, valueColorDepth, setDesktopGroupIconUid, valueDesktopGroupIconUid, setDesktopLicenseEdition, valueDesktopLicenseEdition, setDesktopLicenseModel, valueDesktopLicenseModel, setDnsResolutionEnabled, valueDnsResolutionEnabled, setLicenseServerName, valueLicenseServerName, setLicenseServerPort, valueLicenseServerPort, setName, valueName, setSecureIcaRequired, valueSecureIcaRequired, setTrustRequestsSentToTheXmlServicePort, valueTrustRequestsSentToTheXmlServicePort, isSilent);
        }
        
        /// <summary>
        ///     Resolves and adds a user or group to the broker/machine/desktop.allocatedUsers or
        ///     broker/session/desktop.allocatedUsers or broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users or broker/user/allocatedDesktops or
        ///     machine/broker.applicationusers or broker/application/broker.applicationusers or broker/accesspolicyrule/excludedusers
        ///     or broker/accesspolicyrule/filters.includedusers or broker/entitlementpolicyrule/excludedusers or
        ///     broker/assignmentpolicyrule/excludedusers or broker/entitlementpolicyrule/includedusers or
        ///     broker/assignmentpolicyrule/includedusers or broker/desktopgroup/dependson.allocatedusers or
        ///     broker/applicationgroup/dependson.allocatedusers or broker/desktopgroup/allocatedusers or
        ///     broker/applicationgroup/allocatedusers or broker/private.user/broker/assignedmachines relationships
        ///     by sam account name or drop the association between a user or group and the broker/machine/desktop.allocatedUsers or
        ///     broker/session/desktop.allocatedUsers or broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users or broker/user/allocatedDesktops or
        ///     machine/broker.applicationusers or broker/application/broker.applicationusers or broker/accesspolicyrule/excludedusers
        ///     or broker/accesspolicyrule/filters.includedusers or broker/entitlementpolicyrule/excludedusers or
        ///     broker/assignmentpolicyrule/excludedusers or broker/entitlementpolicyrule/includedusers or
        ///     broker/assignmentpolicyrule/includedusers or broker/desktopgroup/dependson.allocatedusers or
        ///     broker/applicationgroup/dependson.allocatedusers or broker/desktopgroup/allocatedusers or
        ///     broker/applicationgroup/allocatedusers or broker/private.user/broker/assignedmachines relationships
        ///     by sam account name.
        /// </summary>
        public ReturnRecord AddChbUserByName(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.AddChbUserByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Resolves and adds a user or group to the broker/machine/desktop.allocatedUsers or
        ///     broker/session/desktop.allocatedUsers or broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users or broker/user/allocatedDesktops or
        ///     machine/broker.applicationusers or broker/application/broker.applicationusers or broker/accesspolicyrule/excludedusers
        ///     or broker/accesspolicyrule/filters.includedusers or broker/entitlementpolicyrule/excludedusers or
        ///     broker/assignmentpolicyrule/excludedusers or broker/entitlementpolicyrule/includedusers or
        ///     broker/assignmentpolicyrule/includedusers or broker/desktopgroup/dependson.allocatedusers or
        ///     broker/applicationgroup/dependson.allocatedusers or broker/desktopgroup/allocatedusers or
        ///     broker/applicationgroup/allocatedusers or broker/private.user/broker/assignedmachines relationships
        ///     by ID
        ///     or drop the association between a user or group and the broker/machine/desktop.allocatedUsers or
        ///     broker/session/desktop.allocatedUsers or broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users or broker/user/allocatedDesktops or
        ///     machine/broker.applicationusers or broker/application/broker.applicationusers or broker/accesspolicyrule/excludedusers
        ///     or broker/accesspolicyrule/filters.includedusers or broker/entitlementpolicyrule/excludedusers or
        ///     broker/assignmentpolicyrule/excludedusers or broker/entitlementpolicyrule/includedusers or
        ///     broker/assignmentpolicyrule/includedusers or broker/desktopgroup/dependson.allocatedusers or
        ///     broker/applicationgroup/dependson.allocatedusers or broker/desktopgroup/allocatedusers or
        ///     broker/applicationgroup/allocatedusers or broker/private.user/broker/assignedmachines relationships
        ///     by ID.
        /// </summary>
        public ReturnRecord AddChbUserByUniqueId(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs) {
            return base.Channel.AddChbUserByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Resolves and adds a user or group to the broker/machine/desktop.allocatedUsers or
        ///     broker/session/desktop.allocatedUsers or broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users or broker/user/allocatedDesktops or
        ///     machine/broker.applicationusers or broker/application/broker.applicationusers or broker/accesspolicyrule/excludedusers
        ///     or broker/accesspolicyrule/filters.includedusers or broker/entitlementpolicyrule/excludedusers or
        ///     broker/assignmentpolicyrule/excludedusers or broker/entitlementpolicyrule/includedusers or
        ///     broker/assignmentpolicyrule/includedusers or broker/desktopgroup/dependson.allocatedusers or
        ///     broker/applicationgroup/dependson.allocatedusers or broker/desktopgroup/allocatedusers or
        ///     broker/applicationgroup/allocatedusers or broker/private.user/broker/assignedmachines relationships
        ///     by sam account name
        ///     or drop the association between a user or group and the broker/machine/desktop.allocatedUsers or
        ///     broker/session/desktop.allocatedUsers or broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users or broker/user/allocatedDesktops or
        ///     machine/broker.applicationusers or broker/application/broker.applicationusers or broker/accesspolicyrule/excludedusers
        ///     or broker/accesspolicyrule/filters.includedusers or broker/entitlementpolicyrule/excludedusers or
        ///     broker/assignmentpolicyrule/excludedusers or broker/entitlementpolicyrule/includedusers or
        ///     broker/assignmentpolicyrule/includedusers or broker/desktopgroup/dependson.allocatedusers or
        ///     broker/applicationgroup/dependson.allocatedusers or broker/desktopgroup/allocatedusers or
        ///     broker/applicationgroup/allocatedusers or broker/private.user/broker/assignedmachines relationships
        ///     by sam account name.
        /// </summary>
        public ReturnRecord RemoveChbUserByName(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbUserByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Resolves and adds a user or group to the broker/machine/desktop.allocatedUsers or
        ///     broker/session/desktop.allocatedUsers or broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users or broker/user/allocatedDesktops or
        ///     machine/broker.applicationusers or broker/application/broker.applicationusers or broker/accesspolicyrule/excludedusers
        ///     or broker/accesspolicyrule/filters.includedusers or broker/entitlementpolicyrule/excludedusers or
        ///     broker/assignmentpolicyrule/excludedusers or broker/entitlementpolicyrule/includedusers or
        ///     broker/assignmentpolicyrule/includedusers or broker/desktopgroup/dependson.allocatedusers or
        ///     broker/applicationgroup/dependson.allocatedusers or broker/desktopgroup/allocatedusers or
        ///     broker/applicationgroup/allocatedusers or broker/private.user/broker/assignedmachines relationships
        ///     by ID
        ///     or drop the association between a user or group and the broker/machine/desktop.allocatedUsers or
        ///     broker/session/desktop.allocatedUsers or broker/administrator/administrators.users or
        ///     broker/administrator/provisioningAdmins.users or broker/administrator/users or broker/user/allocatedDesktops or
        ///     machine/broker.applicationusers or broker/application/broker.applicationusers or broker/accesspolicyrule/excludedusers
        ///     or broker/accesspolicyrule/filters.includedusers or broker/entitlementpolicyrule/excludedusers or
        ///     broker/assignmentpolicyrule/excludedusers or broker/entitlementpolicyrule/includedusers or
        ///     broker/assignmentpolicyrule/includedusers or broker/desktopgroup/dependson.allocatedusers or
        ///     broker/applicationgroup/dependson.allocatedusers or broker/desktopgroup/allocatedusers or
        ///     broker/applicationgroup/allocatedusers or broker/private.user/broker/assignedmachines relationships
        ///     by ID.
        /// </summary>
        public ReturnRecord RemoveChbUserByUniqueId(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs) {
            return base.Channel.RemoveChbUserByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Creates a new icon based on the specified properties.
        ///     Set the IconData or IconDataBuilder property and any other required relationships before invoking Commit to save the icon.
        /// </summary>
        public ReturnRecord NewChbIcon(out Icon sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbIcon(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Removes icons.
        /// </summary>
        public ReturnRecord RemoveChbIconByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.RemoveChbIconByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbAdministratorByName(out string errorUniqueID, out Administrator[] sdkObjects, bool setBrokerAdmin, bool valueBrokerAdmin, bool setEnabled, bool valueEnabled, bool setFullAdmin, bool valueFullAdmin, bool setProvisioningAdmin, bool valueProvisioningAdmin, bool setReadOnly, bool valueReadOnly, string origName, bool isSilent) {
            return base.Channel.SetChbAdministratorByName(out errorUniqueID, out sdkObjects, setBrokerAdmin, valueBrokerAdmin, setEnabled, valueEnabled, setFullAdmin, valueFullAdmin, setProvisioningAdmin, valueProvisioningAdmin, setReadOnly, valueReadOnly, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbAdministratorByUniqueId(out string errorUniqueID, out Administrator[] sdkObjects, bool setBrokerAdmin, bool valueBrokerAdmin, bool setEnabled, bool valueEnabled, bool setFullAdmin, bool valueFullAdmin, bool setProvisioningAdmin, bool valueProvisioningAdmin, bool setReadOnly, bool valueReadOnly, string[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbAdministratorByUniqueId(out errorUniqueID, out sdkObjects, setBrokerAdmin, valueBrokerAdmin, setEnabled, valueEnabled, setFullAdmin, valueFullAdmin, setProvisioningAdmin, valueProvisioningAdmin, setReadOnly, valueReadOnly, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.<br />
        ///     Note: The filter provided should only select objects in the same level of hierarchy.<br />
        ///     These can be either configuration objects or machine access objects.
        /// </summary>
        public ReturnRecord SetChbPrivateDesktopByUniqueId(out int errorUniqueID, out PrivateDesktop[] sdkObjects, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, System.Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setIconUid, System.Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbPrivateDesktopByUniqueId(out errorUniqueID, out sdkObjects, setAssignedClientName, valueAssignedClientName, setAssignedIPAddress, valueAssignedIPAddress, setColorDepth, valueColorDepth, setDescription, valueDescription, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setPublishedName, valuePublishedName, setSecureIcaRequired, valueSecureIcaRequired, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbSharedDesktopByName(out int errorUniqueID, out SharedDesktop[] sdkObjects, bool setInMaintenanceMode, bool valueInMaintenanceMode, string origName, bool isSilent) {
            return base.Channel.SetChbSharedDesktopByName(out errorUniqueID, out sdkObjects, setInMaintenanceMode, valueInMaintenanceMode, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbSharedDesktopByUniqueId(out int errorUniqueID, out SharedDesktop[] sdkObjects, bool setInMaintenanceMode, bool valueInMaintenanceMode, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbSharedDesktopByUniqueId(out errorUniqueID, out sdkObjects, setInMaintenanceMode, valueInMaintenanceMode, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbTagByName(out int errorUniqueID, out Tag[] sdkObjects, bool setName, string valueName, string origName, bool isSilent) {
            return base.Channel.SetChbTagByName(out errorUniqueID, out sdkObjects, setName, valueName, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbTagByUniqueId(out int errorUniqueID, out Tag[] sdkObjects, bool setName, string valueName, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbTagByUniqueId(out errorUniqueID, out sdkObjects, setName, valueName, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Creates a new tag based on the specified properties.
        /// </summary>
        public ReturnRecord NewChbTag(out Tag sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbTag(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Resolves and adds a tag related object to the broker/administrator/adminscope.scopedTags or
        ///     broker/application/broker.applicationtags or broker/machine/broker.machinetags or
        ///     broker/session/broker.sessiontags or broker/hypervisorConnection/broker.hypervisorconnectiontags or
        ///     broker/catalog/broker.catalogtags or broker/accesspolicyrule/excludedtags or
        ///     broker/accesspolicyrule/filters.includedtags or broker/entitlementpolicyrule/excludedtags or
        ///     broker/assignmentpolicyrule/excludedtags or broker/entitlementpolicyrule/includedtags or
        ///     broker/assignmentpolicyrule/includedtags or broker/tag/broker.includedtaggedapplications or
        ///     broker/tag/broker.excludedtaggedapplications or broker/tag/broker.includedtaggeddesktops or
        ///     broker/tag/broker.excludedtaggeddesktops or broker/tag/broker.includedtaggedmachines or
        ///     broker/tag/broker.excludedtaggedmachines relationships
        ///     by sam account name or drop the association between a tag and the broker/administrator/adminscope.scopedTags or
        ///     broker/application/broker.applicationtags or broker/machine/broker.machinetags or
        ///     broker/session/broker.sessiontags or broker/hypervisorConnection/broker.hypervisorconnectiontags or
        ///     broker/catalog/broker.catalogtags or broker/accesspolicyrule/excludedtags or
        ///     broker/accesspolicyrule/filters.includedtags or broker/entitlementpolicyrule/excludedtags or
        ///     broker/assignmentpolicyrule/excludedtags or broker/entitlementpolicyrule/includedtags or
        ///     broker/assignmentpolicyrule/includedtags or broker/tag/broker.includedtaggedapplications or
        ///     broker/tag/broker.excludedtaggedapplications or broker/tag/broker.includedtaggeddesktops or
        ///     broker/tag/broker.excludedtaggeddesktops or broker/tag/broker.includedtaggedmachines or
        ///     broker/tag/broker.excludedtaggedmachines relationships
        ///     by sam account name.
        /// </summary>
        public ReturnRecord AddChbTagByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.AddChbTagByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Resolves and adds a tag related object to the broker/administrator/adminscope.scopedTags or
        ///     broker/application/broker.applicationtags or broker/machine/broker.machinetags or
        ///     broker/session/broker.sessiontags or broker/hypervisorConnection/broker.hypervisorconnectiontags or
        ///     broker/catalog/broker.catalogtags or broker/accesspolicyrule/excludedtags or
        ///     broker/accesspolicyrule/filters.includedtags or broker/entitlementpolicyrule/excludedtags or
        ///     broker/assignmentpolicyrule/excludedtags or broker/entitlementpolicyrule/includedtags or
        ///     broker/assignmentpolicyrule/includedtags or broker/tag/broker.includedtaggedapplications or
        ///     broker/tag/broker.excludedtaggedapplications or broker/tag/broker.includedtaggeddesktops or
        ///     broker/tag/broker.excludedtaggeddesktops or broker/tag/broker.includedtaggedmachines or
        ///     broker/tag/broker.excludedtaggedmachines relationships
        ///     by ID
        ///     or drop the association between a tag and the broker/administrator/adminscope.scopedTags or
        ///     broker/application/broker.applicationtags or broker/machine/broker.machinetags or
        ///     broker/session/broker.sessiontags or broker/hypervisorConnection/broker.hypervisorconnectiontags or
        ///     broker/catalog/broker.catalogtags or broker/accesspolicyrule/excludedtags or
        ///     broker/accesspolicyrule/filters.includedtags or broker/entitlementpolicyrule/excludedtags or
        ///     broker/assignmentpolicyrule/excludedtags or broker/entitlementpolicyrule/includedtags or
        ///     broker/assignmentpolicyrule/includedtags or broker/tag/broker.includedtaggedapplications or
        ///     broker/tag/broker.excludedtaggedapplications or broker/tag/broker.includedtaggeddesktops or
        ///     broker/tag/broker.excludedtaggeddesktops or broker/tag/broker.includedtaggedmachines or
        ///     broker/tag/broker.excludedtaggedmachines relationships
        ///     by ID.
        /// </summary>
        public ReturnRecord AddChbTagByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.AddChbTagByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Resolves and adds a tag related object to the broker/administrator/adminscope.scopedTags or
        ///     broker/application/broker.applicationtags or broker/machine/broker.machinetags or
        ///     broker/session/broker.sessiontags or broker/hypervisorConnection/broker.hypervisorconnectiontags or
        ///     broker/catalog/broker.catalogtags or broker/accesspolicyrule/excludedtags or
        ///     broker/accesspolicyrule/filters.includedtags or broker/entitlementpolicyrule/excludedtags or
        ///     broker/assignmentpolicyrule/excludedtags or broker/entitlementpolicyrule/includedtags or
        ///     broker/assignmentpolicyrule/includedtags or broker/tag/broker.includedtaggedapplications or
        ///     broker/tag/broker.excludedtaggedapplications or broker/tag/broker.includedtaggeddesktops or
        ///     broker/tag/broker.excludedtaggeddesktops or broker/tag/broker.includedtaggedmachines or
        ///     broker/tag/broker.excludedtaggedmachines relationships
        ///     by sam account name
        ///     or drop the association between a tag and the broker/administrator/adminscope.scopedTags or
        ///     broker/application/broker.applicationtags or broker/machine/broker.machinetags or
        ///     broker/session/broker.sessiontags or broker/hypervisorConnection/broker.hypervisorconnectiontags or
        ///     broker/catalog/broker.catalogtags or broker/accesspolicyrule/excludedtags or
        ///     broker/accesspolicyrule/filters.includedtags or broker/entitlementpolicyrule/excludedtags or
        ///     broker/assignmentpolicyrule/excludedtags or broker/entitlementpolicyrule/includedtags or
        ///     broker/assignmentpolicyrule/includedtags or broker/tag/broker.includedtaggedapplications or
        ///     broker/tag/broker.excludedtaggedapplications or broker/tag/broker.includedtaggeddesktops or
        ///     broker/tag/broker.excludedtaggeddesktops or broker/tag/broker.includedtaggedmachines or
        ///     broker/tag/broker.excludedtaggedmachines relationships
        ///     by sam account name.
        /// </summary>
        public ReturnRecord RemoveChbTagByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbTagByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Resolves and adds a tag related object to the broker/administrator/adminscope.scopedTags or
        ///     broker/application/broker.applicationtags or broker/machine/broker.machinetags or
        ///     broker/session/broker.sessiontags or broker/hypervisorConnection/broker.hypervisorconnectiontags or
        ///     broker/catalog/broker.catalogtags or broker/accesspolicyrule/excludedtags or
        ///     broker/accesspolicyrule/filters.includedtags or broker/entitlementpolicyrule/excludedtags or
        ///     broker/assignmentpolicyrule/excludedtags or broker/entitlementpolicyrule/includedtags or
        ///     broker/assignmentpolicyrule/includedtags or broker/tag/broker.includedtaggedapplications or
        ///     broker/tag/broker.excludedtaggedapplications or broker/tag/broker.includedtaggeddesktops or
        ///     broker/tag/broker.excludedtaggeddesktops or broker/tag/broker.includedtaggedmachines or
        ///     broker/tag/broker.excludedtaggedmachines relationships
        ///     by ID
        ///     or drop the association between a tag and the broker/administrator/adminscope.scopedTags or
        ///     broker/application/broker.applicationtags or broker/machine/broker.machinetags or
        ///     broker/session/broker.sessiontags or broker/hypervisorConnection/broker.hypervisorconnectiontags or
        ///     broker/catalog/broker.catalogtags or broker/accesspolicyrule/excludedtags or
        ///     broker/accesspolicyrule/filters.includedtags or broker/entitlementpolicyrule/excludedtags or
        ///     broker/assignmentpolicyrule/excludedtags or broker/entitlementpolicyrule/includedtags or
        ///     broker/assignmentpolicyrule/includedtags or broker/tag/broker.includedtaggedapplications or
        ///     broker/tag/broker.excludedtaggedapplications or broker/tag/broker.includedtaggeddesktops or
        ///     broker/tag/broker.excludedtaggeddesktops or broker/tag/broker.includedtaggedmachines or
        ///     broker/tag/broker.excludedtaggedmachines relationships
        ///     by ID.
        /// </summary>
        public ReturnRecord RemoveChbTagByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.RemoveChbTagByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbCatalogByName(out int errorUniqueID, out Catalog[] sdkObjects, bool setDescription, string valueDescription, bool setMachinesArePhysical, System.Nullable<bool> valueMachinesArePhysical, bool setName, string valueName, bool setPvsAddress, string valuePvsAddress, bool setPvsDomain, string valuePvsDomain, bool setPvsForVM, string[] valuePvsForVM, string origName, bool isSilent) {
            return base.Channel.SetChbCatalogByName(out errorUniqueID, out sdkObjects, setDescription, valueDescription, setMachinesArePhysical, valueMachinesArePhysical, setName, valueName, setPvsAddress, valuePvsAddress, setPvsDomain, valuePvsDomain, setPvsForVM, valuePvsForVM, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbCatalogByUniqueId(out int errorUniqueID, out Catalog[] sdkObjects, bool setDescription, string valueDescription, bool setMachinesArePhysical, System.Nullable<bool> valueMachinesArePhysical, bool setName, string valueName, bool setPvsAddress, string valuePvsAddress, bool setPvsDomain, string valuePvsDomain, bool setPvsForVM, string[] valuePvsForVM, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbCatalogByUniqueId(out errorUniqueID, out sdkObjects, setDescription, valueDescription, setMachinesArePhysical, valueMachinesArePhysical, setName, valueName, setPvsAddress, valuePvsAddress, setPvsDomain, valuePvsDomain, setPvsForVM, valuePvsForVM, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Creates a new catalog based on the specified properties.
        ///     Set the Name and ProvisioningType properties and any other required relationships before invoking Commit to save the catalog.
        /// </summary>
        public ReturnRecord NewChbCatalog(out Catalog sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbCatalog(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Removes catalog.
        /// </summary>
        public ReturnRecord RemoveChbCatalogByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbCatalogByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Removes catalog.
        /// </summary>
        public ReturnRecord RemoveChbCatalogByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.RemoveChbCatalogByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbHypervisorConnectionByName(out int errorUniqueID, out HypervisorConnection[] sdkObjects, bool setPreferredController, string valuePreferredController, string origName, bool isSilent) {
            return base.Channel.SetChbHypervisorConnectionByName(out errorUniqueID, out sdkObjects, setPreferredController, valuePreferredController, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbHypervisorConnectionByUniqueId(out int errorUniqueID, out HypervisorConnection[] sdkObjects, bool setPreferredController, string valuePreferredController, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbHypervisorConnectionByUniqueId(out errorUniqueID, out sdkObjects, setPreferredController, valuePreferredController, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Creates a new hypervisor connection based on the specified properties.
        ///     Set the Name, Xenserver/VMWare properties and any other required relationships before invoking Commit to save the hypervisor connection.
        /// </summary>
        public ReturnRecord NewChbHypervisorConnection(out HypervisorConnection sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbHypervisorConnection(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Removes hypervisor connection.
        /// </summary>
        public ReturnRecord RemoveChbHypervisorConnectionByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbHypervisorConnectionByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Removes hypervisor connection.
        /// </summary>
        public ReturnRecord RemoveChbHypervisorConnectionByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.RemoveChbHypervisorConnectionByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbMachineByName(out int errorUniqueID, out Machine[] sdkObjects, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setHostedMachineId, string valueHostedMachineId, bool setHypervisorConnectionUid, System.Nullable<int> valueHypervisorConnectionUid, string origName, bool isSilent) {
            return base.Channel.SetChbMachineByName(out errorUniqueID, out sdkObjects, setAssignedClientName, valueAssignedClientName, setAssignedIPAddress, valueAssignedIPAddress, setHostedMachineId, valueHostedMachineId, setHypervisorConnectionUid, valueHypervisorConnectionUid, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbMachineByUniqueId(out int errorUniqueID, out Machine[] sdkObjects, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setHostedMachineId, string valueHostedMachineId, bool setHypervisorConnectionUid, System.Nullable<int> valueHypervisorConnectionUid, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbMachineByUniqueId(out errorUniqueID, out sdkObjects, setAssignedClientName, valueAssignedClientName, setAssignedIPAddress, valueAssignedIPAddress, setHostedMachineId, valueHostedMachineId, setHypervisorConnectionUid, valueHypervisorConnectionUid, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Creates a new machine based on the specified properties.
        ///     Set the SID property and any other required relationships before invoking Commit to save the machine.
        /// </summary>
        public ReturnRecord NewChbMachine(out Machine sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbMachine(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Resolves and adds a machine related object to the
        ///     broker/machine/broker.taskmachines or
        ///     broker/machine/hostingunit.machines or
        ///     broker/machine/ctxvm.ugmachines or
        ///     broker/machine/noimageproject.machines or
        ///     broker/machine/namedproject.machines or
        ///     broker/machine/currentproject.machines or
        ///     broker/machine/broker.powertimers or
        ///     broker/machine/sharedImageProject.machines or
        ///     broker/machine/SharedImageScalePercentProject.machines or
        ///     broker/machine/broker.machinetags relationships
        ///     by sam account name or drop the association between a machine related object
        ///     and the
        ///     broker/machine/broker.taskmachines or
        ///     broker/machine/hostingunit.machines or
        ///     broker/machine/ctxvm.ugmachines or
        ///     broker/machine/noimageproject.machines or
        ///     broker/machine/namedproject.machines or
        ///     broker/machine/currentproject.machines or
        ///     broker/machine/broker.powertimers or
        ///     broker/machine/sharedImageProject.machines or
        ///     broker/machine/SharedImageScalePercentProject.machines or
        ///     broker/machine/broker.machinetags relationships
        ///     by sam account name.
        /// </summary>
        public ReturnRecord AddChbMachineByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.AddChbMachineByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Resolves and adds a machine related object to the
        ///     broker/machine/broker.taskmachines or
        ///     broker/machine/hostingunit.machines or
        ///     broker/machine/ctxvm.ugmachines or
        ///     broker/machine/noimageproject.machines or
        ///     broker/machine/namedproject.machines or
        ///     broker/machine/currentproject.machines or
        ///     broker/machine/broker.powertimers or
        ///     broker/machine/sharedImageProject.machines or
        ///     broker/machine/SharedImageScalePercentProject.machines or
        ///     broker/machine/broker.machinetags relationships
        ///     by ID
        ///     or drop the association between a machine related object and the
        ///     broker/machine/broker.taskmachines or
        ///     broker/machine/hostingunit.machines or
        ///     broker/machine/ctxvm.ugmachines or
        ///     broker/machine/noimageproject.machines or
        ///     broker/machine/namedproject.machines or
        ///     broker/machine/currentproject.machines or
        ///     broker/machine/broker.powertimers or
        ///     broker/machine/sharedImageProject.machines or
        ///     broker/machine/SharedImageScalePercentProject.machines or
        ///     broker/machine/broker.machinetags relationships
        ///     by ID.
        /// </summary>
        public ReturnRecord AddChbMachineByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.AddChbMachineByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Resolves and adds a machine related object to the
        ///     broker/machine/broker.taskmachines or
        ///     broker/machine/hostingunit.machines or
        ///     broker/machine/ctxvm.ugmachines or
        ///     broker/machine/noimageproject.machines or
        ///     broker/machine/namedproject.machines or
        ///     broker/machine/currentproject.machines or
        ///     broker/machine/broker.powertimers or
        ///     broker/machine/sharedImageProject.machines or
        ///     broker/machine/SharedImageScalePercentProject.machines or
        ///     broker/machine/broker.machinetags relationships
        ///     by sam account name
        ///     or drop the association between a machine related object and the
        ///     broker/machine/broker.taskmachines or
        ///     broker/machine/hostingunit.machines or
        ///     broker/machine/ctxvm.ugmachines or
        ///     broker/machine/noimageproject.machines or
        ///     broker/machine/namedproject.machines or
        ///     broker/machine/currentproject.machines or
        ///     broker/machine/broker.powertimers or
        ///     broker/machine/sharedImageProject.machines or
        ///     broker/machine/SharedImageScalePercentProject.machines or
        ///     broker/machine/broker.machinetags relationships
        ///     by sam account name.
        /// </summary>
        public ReturnRecord RemoveChbMachineByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name, bool force) {
            return base.Channel.RemoveChbMachineByName(out errorUniqueID, relationshipName, relatedObject, name, force);
        }
        
        /// <summary>
        ///     Resolves and adds a machine related object to the
        ///     broker/machine/broker.taskmachines or
        ///     broker/machine/hostingunit.machines or
        ///     broker/machine/ctxvm.ugmachines or
        ///     broker/machine/noimageproject.machines or
        ///     broker/machine/namedproject.machines or
        ///     broker/machine/currentproject.machines or
        ///     broker/machine/broker.powertimers or
        ///     broker/machine/sharedImageProject.machines or
        ///     broker/machine/SharedImageScalePercentProject.machines or
        ///     broker/machine/broker.machinetags relationships
        ///     by ID
        ///     or drop the association between a machine related object and the
        ///     broker/machine/broker.taskmachines or
        ///     broker/machine/hostingunit.machines or
        ///     broker/machine/ctxvm.ugmachines or
        ///     broker/machine/noimageproject.machines or
        ///     broker/machine/namedproject.machines or
        ///     broker/machine/currentproject.machines or
        ///     broker/machine/broker.powertimers or
        ///     broker/machine/sharedImageProject.machines or
        ///     broker/machine/SharedImageScalePercentProject.machines or
        ///     broker/machine/broker.machinetags relationships
        ///     by ID.
        /// </summary>
        public ReturnRecord RemoveChbMachineByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, bool force) {
            return base.Channel.RemoveChbMachineByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs, force);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbHostingPowerActionByName(out long errorUniqueID, out HostingPowerAction[] sdkObjects, bool setActualPriority, int valueActualPriority, string origName, bool isSilent) {
            return base.Channel.SetChbHostingPowerActionByName(out errorUniqueID, out sdkObjects, setActualPriority, valueActualPriority, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbHostingPowerActionByUniqueId(out long errorUniqueID, out HostingPowerAction[] sdkObjects, bool setActualPriority, int valueActualPriority, long[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbHostingPowerActionByUniqueId(out errorUniqueID, out sdkObjects, setActualPriority, valueActualPriority, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Creates a new hosting power action based on the specified properties.
        ///     Set the Action and MachineReference properties before invoking Commit to save the hosting power action.
        /// </summary>
        public ReturnRecord NewChbHostingPowerAction(out HostingPowerAction sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbHostingPowerAction(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Removes hosting power action.
        /// </summary>
        public ReturnRecord RemoveChbHostingPowerActionByName(out long errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbHostingPowerActionByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Removes hosting power action.
        /// </summary>
        public ReturnRecord RemoveChbHostingPowerActionByUniqueId(out long errorUniqueID, string relationshipName, SdkObjectReference relatedObject, long[] uniqueIDs) {
            return base.Channel.RemoveChbHostingPowerActionByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Gets a reference to the main Delivery Controller service.
        /// </summary>
        public ReturnRecord GetServiceInstance(out ServiceInstance brokerServiceInstance) {
            return base.Channel.GetServiceInstance(out brokerServiceInstance);
        }
        
        /// <summary>
        ///     Resets the service group membership for the config service using the specified
        ///     config service instance.
        /// </summary>
        public ReturnRecord ResetServiceGroupMembership(ServiceInstance configServiceInstance) {
            return base.Channel.ResetServiceGroupMembership(configServiceInstance);
        }
        
        /// <summary>
        ///     Gets the Configuration Administration Operations that the current object or its
        ///     parent object is permitted to execute. The currentobject/parent object can be
        ///     identified through the ObjectUid.
        /// </summary>
        public ReturnRecord GetChbAdminPermission(out string[] availableOperations, System.Nullable<int> DesktopGroupUid, System.Nullable<int> CatalogUid) {
            return base.Channel.GetChbAdminPermission(out availableOperations, DesktopGroupUid, CatalogUid);
        }
        
        /// <summary>
        ///     Adds machine(s) to desktop group. If add machine fails this method creates, Property BrokerException populated
        /// </summary>
        public ReturnRecord AddMachinesToDesktopGroup(out int CreatedCount, SdkObjectReference CatalogRef, SdkObjectReference DesktopGroupRef, int Count) {
            return base.Channel.AddMachinesToDesktopGroup(out CreatedCount, CatalogRef, DesktopGroupRef, Count);
        }
        
        /// <summary>
        ///     Gets and filters chb resources accessible to a user.
        /// </summary>
        public ReturnRecord GetChbResource(out object[] resources, string user, string[] groups, string clientName, string clientIP, System.Nullable<bool> viaAG, string[] smartAccessTags) {
            return base.Channel.GetChbResource(out resources, user, groups, clientName, clientIP, viaAG, smartAccessTags);
        }
        
        /// <summary>
        ///     Gets capabilities added to the default capabilities of the Delivery Controller. A list of capability names.
        /// </summary>
        public ReturnRecord GetBrokerServiceAddedCapability(out string[] capabilities) {
            return base.Channel.GetBrokerServiceAddedCapability(out capabilities);
        }
        
        /// <summary>
        ///     This method exists in all .Net SDKs that are sourced from Delivery Controller installations to allow a client to
        ///     determine what they have been
        ///     built upon including branch, tag, SDK version, assembly version and build date and time
        /// </summary>
        public System.Guid GetSdkDetails(out int majorVersion, out System.Version version) {
            return base.Channel.GetSdkDetails(out majorVersion, out version);
        }
        
        /// <summary>
        ///     Gets all the objects of a requested type.
        /// </summary>
        public ReturnRecord GetChbCommon(out int totalAvailableResultCount, out object[] records, string name, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, int skip, int maximumResultCount, bool returnTotalAvailableResultCount) {
            return base.Channel.GetChbCommon(out totalAvailableResultCount, out records, name, arguments, variables, skip, maximumResultCount, returnTotalAvailableResultCount);
        }
        
        /// <summary>
        ///     Gets group of given type.
        /// </summary>
        public ReturnRecord GroupChbCommon(out int totalAvailableResultCount, out GroupInfo[] records, string name, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string groupByProperty, int skip, int maximumResultCount, bool returnTotalAvailableResultCount, object ignoredAlwaysPassNull) {
            return base.Channel.GroupChbCommon(out totalAvailableResultCount, out records, name, arguments, variables, groupByProperty, skip, maximumResultCount, returnTotalAvailableResultCount, ignoredAlwaysPassNull);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbApplicationByName(out int errorUniqueID, out Application[] sdkObjects, bool setAudioRequired, bool valueAudioRequired, bool setAudioType, ResourceAudioType valueAudioType, bool setBrowserName, string valueBrowserName, bool setClientFolder, string valueClientFolder, bool setColorDepth, ColorDepth valueColorDepth, bool setCommandLineArguments, string valueCommandLineArguments, bool setCommandLineExecutable, string valueCommandLineExecutable, bool setCpuPriorityLevel, CpuPriorityLevel valueCpuPriorityLevel, bool setCustomProperties, string valueCustomProperties, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setFolderUid, int valueFolderUid, bool setIconFromClient, bool valueIconFromClient, bool setIconUid, int valueIconUid, bool setSecureCmdLineArgumentsEnabled, bool valueSecureCmdLineArgumentsEnabled, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setShortcutAddedToDesktop, bool valueShortcutAddedToDesktop, bool setShortcutAddedToStartMenu, bool valueShortcutAddedToStartMenu, bool setStartMenuFolder, string valueStartMenuFolder, bool setVisible, bool valueVisible, bool setWaitForPrinterCreation, bool valueWaitForPrinterCreation, bool setWindowHeight, int valueWindowHeight, bool setWindowScale, int valueWindowScale, bool setWindowSizeType, WindowView valueWindowSizeType, bool setWindowWidth, int valueWindowWidth, bool setWorkingDirectory, string valueWorkingDirectory, string origName, bool isSilent) {
            return base.Channel.SetChbApplicationByName(out errorUniqueID, out sdkObjects, setAudioRequired, valueAudioRequired, setAudioType, valueAudioType, setBrowserName, valueBrowserName, setClientFolder, valueClientFolder, setColorDepth, valueColorDepth, setCommandLineArguments, valueCommandLineArguments, setCommandLineExecutable, valueCommandLineExecutable, setCpuPriorityLevel, valueCpuPriorityLevel, setCustomProperties, valueCustomProperties, setDescription, valueDescription, setEnabled, valueEnabled, setFolderUid, valueFolderUid, setIconFromClient, valueIconFromClient, setIconUid, valueIconUid, setSecureCmdLineArgumentsEnabled, valueSecureCmdLineArgumentsEnabled, setSecureIcaRequired, valueSecureIcaRequired, setShortcutAddedToDesktop, valueShortcutAddedToDesktop, setShortcutAddedToStartMenu, valueShortcutAddedToStartMenu, setStartMenuFolder, valueStartMenuFolder, setVisible, valueVisible, setWaitForPrinterCreation, valueWaitForPrinterCreation, setWindowHeight, valueWindowHeight, setWindowScale, valueWindowScale, setWindowSizeType, valueWindowSizeType, setWindowWidth, valueWindowWidth, setWorkingDirectory, valueWorkingDirectory, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbApplicationByUniqueId(out int errorUniqueID, out Application[] sdkObjects, bool setAudioRequired, bool valueAudioRequired, bool setAudioType, ResourceAudioType valueAudioType, bool setBrowserName, string valueBrowserName, bool setClientFolder, string valueClientFolder, bool setColorDepth, ColorDepth valueColorDepth, bool setCommandLineArguments, string valueCommandLineArguments, bool setCommandLineExecutable, string valueCommandLineExecutable, bool setCpuPriorityLevel, CpuPriorityLevel valueCpuPriorityLevel, bool setCustomProperties, string valueCustomProperties, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setFolderUid, int valueFolderUid, bool setIconFromClient, bool valueIconFromClient, bool setIconUid, int valueIconUid, bool setSecureCmdLineArgumentsEnabled, bool valueSecureCmdLineArgumentsEnabled, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setShortcutAddedToDesktop, bool valueShortcutAddedToDesktop, bool setShortcutAddedToStartMenu, bool valueShortcutAddedToStartMenu, bool setStartMenuFolder, string valueStartMenuFolder, bool setVisible, bool valueVisible, bool setWaitForPrinterCreation, bool valueWaitForPrinterCreation, bool setWindowHeight, int valueWindowHeight, bool setWindowScale, int valueWindowScale, bool setWindowSizeType, WindowView valueWindowSizeType, bool setWindowWidth, int valueWindowWidth, bool setWorkingDirectory, string valueWorkingDirectory, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbApplicationByUniqueId(out errorUniqueID, out sdkObjects, setAudioRequired, valueAudioRequired, setAudioType, valueAudioType, setBrowserName, valueBrowserName, setClientFolder, valueClientFolder, setColorDepth, valueColorDepth, setCommandLineArguments, valueCommandLineArguments, setCommandLineExecutable, valueCommandLineExecutable, setCpuPriorityLevel, valueCpuPriorityLevel, setCustomProperties, valueCustomProperties, setDescription, valueDescription, setEnabled, valueEnabled, setFolderUid, valueFolderUid, setIconFromClient, valueIconFromClient, setIconUid, valueIconUid, setSecureCmdLineArgumentsEnabled, valueSecureCmdLineArgumentsEnabled, setSecureIcaRequired, valueSecureIcaRequired, setShortcutAddedToDesktop, valueShortcutAddedToDesktop, setShortcutAddedToStartMenu, valueShortcutAddedToStartMenu, setStartMenuFolder, valueStartMenuFolder, setVisible, valueVisible, setWaitForPrinterCreation, valueWaitForPrinterCreation, setWindowHeight, valueWindowHeight, setWindowScale, valueWindowScale, setWindowSizeType, valueWindowSizeType, setWindowWidth, valueWindowWidth, setWorkingDirectory, valueWorkingDirectory, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Creates a new application based on the specified properties.
        ///     Set the CommandLineExecutable, CommandLineArguments and WorkingDirectory propertiesbefore invoking Commit to save the application.
        /// </summary>
        public ReturnRecord NewChbApplication(out Application sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbApplication(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Resolves and adds a application related object to the
        ///     broker/application/broker.connectedsessions or
        ///     broker/application/broker.connectedmachines or
        ///     broker/application/broker.applicationfoldertoapplications or
        ///     broker/application/broker.applicationtags or
        ///     broker/application/broker.applicationgrouptoapplications or
        ///     broker/application/broker.applicationdestinations relationships
        ///     by sam account name or drop the association between an application related object
        ///     and the
        ///     broker/application/broker.connectedsessions or
        ///     broker/application/broker.connectedmachines or
        ///     broker/application/broker.applicationfoldertoapplications or
        ///     broker/application/broker.applicationtags or
        ///     broker/application/broker.applicationgrouptoapplications or
        ///     broker/application/broker.applicationdestinations relationships
        ///     by sam account name.
        /// </summary>
        public ReturnRecord AddChbApplicationByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.AddChbApplicationByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Resolves and adds a application related object to the
        ///     broker/application/broker.connectedsessions or
        ///     broker/application/broker.connectedmachines or
        ///     broker/application/broker.applicationfoldertoapplications or
        ///     broker/application/broker.applicationtags or
        ///     broker/application/broker.applicationgrouptoapplications or
        ///     broker/application/broker.applicationdestinations relationships
        ///     by ID
        ///     or drop the association between an application related object and the
        ///     broker/application/broker.connectedsessions or
        ///     broker/application/broker.connectedmachines or
        ///     broker/application/broker.applicationfoldertoapplications or
        ///     broker/application/broker.applicationtags or
        ///     broker/application/broker.applicationgrouptoapplications or
        ///     broker/application/broker.applicationdestinations relationships
        ///     by ID.
        /// </summary>
        public ReturnRecord AddChbApplicationByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.AddChbApplicationByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Resolves and adds a application related object to the
        ///     broker/application/broker.connectedsessions or
        ///     broker/application/broker.connectedmachines or
        ///     broker/application/broker.applicationfoldertoapplications or
        ///     broker/application/broker.applicationtags or
        ///     broker/application/broker.applicationgrouptoapplications or
        ///     broker/application/broker.applicationdestinations relationships
        ///     by sam account name
        ///     or drop the association between an application related object and the
        ///     broker/application/broker.connectedsessions or
        ///     broker/application/broker.connectedmachines or
        ///     broker/application/broker.applicationfoldertoapplications or
        ///     broker/application/broker.applicationtags or
        ///     broker/application/broker.applicationgrouptoapplications or
        ///     broker/application/broker.applicationdestinations relationships
        ///     by sam account name.
        /// </summary>
        public ReturnRecord RemoveChbApplicationByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbApplicationByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Resolves and adds a application related object to the
        ///     broker/application/broker.connectedsessions or
        ///     broker/application/broker.connectedmachines or
        ///     broker/application/broker.applicationfoldertoapplications or
        ///     broker/application/broker.applicationtags or
        ///     broker/application/broker.applicationgrouptoapplications or
        ///     broker/application/broker.applicationdestinations relationships
        ///     by ID
        ///     or drop the association between an application related object and the
        ///     broker/application/broker.connectedsessions or
        ///     broker/application/broker.connectedmachines or
        ///     broker/application/broker.applicationfoldertoapplications or
        ///     broker/application/broker.applicationtags or
        ///     broker/application/broker.applicationgrouptoapplications or
        ///     broker/application/broker.applicationdestinations relationships
        ///     by ID.
        /// </summary>
        public ReturnRecord RemoveChbApplicationByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.RemoveChbApplicationByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbApplicationFolderByName(out int errorUniqueID, out ApplicationFolder[] sdkObjects, bool setDescription, string valueDescription, bool setName, string valueName, bool setParentUid, int valueParentUid, string origName, bool isSilent) {
            return base.Channel.SetChbApplicationFolderByName(out errorUniqueID, out sdkObjects, setDescription, valueDescription, setName, valueName, setParentUid, valueParentUid, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbApplicationFolderByUniqueId(out int errorUniqueID, out ApplicationFolder[] sdkObjects, bool setDescription, string valueDescription, bool setName, string valueName, bool setParentUid, int valueParentUid, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbApplicationFolderByUniqueId(out errorUniqueID, out sdkObjects, setDescription, valueDescription, setName, valueName, setParentUid, valueParentUid, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Creates a new application folder based on the specified properties.
        ///     Set the Name property and any other required relationships before invoking Commit to save the folder.
        /// </summary>
        public ReturnRecord NewChbApplicationFolder(out ApplicationFolder sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbApplicationFolder(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Removes application folder.
        /// </summary>
        public ReturnRecord RemoveChbApplicationFolderByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name) {
            return base.Channel.RemoveChbApplicationFolderByName(out errorUniqueID, relationshipName, relatedObject, name);
        }
        
        /// <summary>
        ///     Removes application folder.
        /// </summary>
        public ReturnRecord RemoveChbApplicationFolderByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.RemoveChbApplicationFolderByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Removes configured FTA.
        /// </summary>
        public ReturnRecord RemoveChbConfiguredFTAByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs) {
            return base.Channel.RemoveChbConfiguredFTAByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbSharedAppDesktopByName(out int errorUniqueID, out SharedAppDesktop[] sdkObjects, bool setInMaintenanceMode, bool valueInMaintenanceMode, string origName, bool isSilent) {
            return base.Channel.SetChbSharedAppDesktopByName(out errorUniqueID, out sdkObjects, setInMaintenanceMode, valueInMaintenanceMode, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbSharedAppDesktopByUniqueId(out int errorUniqueID, out SharedAppDesktop[] sdkObjects, bool setInMaintenanceMode, bool valueInMaintenanceMode, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbSharedAppDesktopByUniqueId(out errorUniqueID, out sdkObjects, setInMaintenanceMode, valueInMaintenanceMode, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbPrivateAppDesktopByName(out int errorUniqueID, out PrivateAppDesktop[] sdkObjects, bool setInMaintenanceMode, bool valueInMaintenanceMode, string origName, bool isSilent) {
            return base.Channel.SetChbPrivateAppDesktopByName(out errorUniqueID, out sdkObjects, setInMaintenanceMode, valueInMaintenanceMode, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbPrivateAppDesktopByUniqueId(out int errorUniqueID, out PrivateAppDesktop[] sdkObjects, bool setInMaintenanceMode, bool valueInMaintenanceMode, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbPrivateAppDesktopByUniqueId(out errorUniqueID, out sdkObjects, setInMaintenanceMode, valueInMaintenanceMode, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbDesktopGroupByName(out int errorUniqueID, out DesktopGroup[] sdkObjects, bool setAutomaticPowerOnForAssigned, bool valueAutomaticPowerOnForAssigned, bool setColorDepth, ColorDepth valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setIconUid, int valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setName, string valueName, bool setOffPeakBufferSizePercent, int valueOffPeakBufferSizePercent, bool setOffPeakDisconnectAction, SessionChangeHostingAction valueOffPeakDisconnectAction, bool setOffPeakDisconnectTimeout, int valueOffPeakDisconnectTimeout, bool setOffPeakExtendedDisconnectAction, SessionChangeHostingAction valueOffPeakExtendedDisconnectAction, bool setOffPeakExtendedDisconnectTimeout, int valueOffPeakExtendedDisconnectTimeout, bool setOffPeakLogOffAction, SessionChangeHostingAction valueOffPeakLogOffAction, bool setOffPeakLogOffTimeout, int valueOffPeakLogOffTimeout, bool setPeakBufferSizePercent, int valuePeakBufferSizePercent, bool setPeakDisconnectAction, SessionChangeHostingAction valuePeakDisconnectAction, bool setPeakDisconnectTimeout, int valuePeakDisconnectTimeout, bool setPeakExtendedDisconnectAction, SessionChangeHostingAction valuePeakExtendedDisconnectAction, bool setPeakExtendedDisconnectTimeout, int valuePeakExtendedDisconnectTimeout, bool setPeakLogOffAction, SessionChangeHostingAction valuePeakLogOffAction, bool setPeakLogOffTimeout, int valuePeakLogOffTimeout, bool setProtocolPriority, string[] valueProtocolPriority, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setShutdownDesktopsAfterUse, bool valueShutdownDesktopsAfterUse, bool setTimeZone, string valueTimeZone, string origName, bool isSilent) {
            return base.Channel.SetChbDesktopGroupByName(out errorUniqueID, out sdkObjects, setAutomaticPowerOnForAssigned, valueAutomaticPowerOnForAssigned, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setName, valueName, setOffPeakBufferSizePercent, valueOffPeakBufferSizePercent, setOffPeakDisconnectAction, valueOffPeakDisconnectAction, setOffPeakDisconnectTimeout, valueOffPeakDisconnectTimeout, setOffPeakExtendedDisconnectAction, valueOffPeakExtendedDisconnectAction, setOffPeakExtendedDisconnectTimeout, valueOffPeakExtendedDisconnectTimeout, setOffPeakLogOffAction, valueOffPeakLogOffAction, setOffPeakLogOffTimeout, valueOffPeakLogOffTimeout, setPeakBufferSizePercent, valuePeakBufferSizePercent, setPeakDisconnectAction, valuePeakDisconnectAction, setPeakDisconnectTimeout, valuePeakDisconnectTimeout, setPeakExtendedDisconnectAction, valuePeakExtendedDisconnectAction, setPeakExtendedDisconnectTimeout, valuePeakExtendedDisconnectTimeout, setPeakLogOffAction, valuePeakLogOffAction, setPeakLogOffTimeout, valuePeakLogOffTimeout, setProtocolPriority, valueProtocolPriority, setPublishedName, valuePublishedName, setSecureIcaRequired, valueSecureIcaRequired, setShutdownDesktopsAfterUse, valueShutdownDesktopsAfterUse, setTimeZone, valueTimeZone, origName, isSilent);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.
        /// </summary>
        public ReturnRecord SetChbDesktopGroupByUniqueId(out int errorUniqueID, out DesktopGroup[] sdkObjects, bool setAutomaticPowerOnForAssigned, bool valueAutomaticPowerOnForAssigned, bool setColorDepth, ColorDepth valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setIconUid, int valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setName, string valueName, bool setOffPeakBufferSizePercent, int valueOffPeakBufferSizePercent, bool setOffPeakDisconnectAction, SessionChangeHostingAction valueOffPeakDisconnectAction, bool setOffPeakDisconnectTimeout, int valueOffPeakDisconnectTimeout, bool setOffPeakExtendedDisconnectAction, SessionChangeHostingAction valueOffPeakExtendedDisconnectAction, bool setOffPeakExtendedDisconnectTimeout, int valueOffPeakExtendedDisconnectTimeout, bool setOffPeakLogOffAction, SessionChangeHostingAction valueOffPeakLogOffAction, bool setOffPeakLogOffTimeout, int valueOffPeakLogOffTimeout, bool setPeakBufferSizePercent, int valuePeakBufferSizePercent, bool setPeakDisconnectAction, SessionChangeHostingAction valuePeakDisconnectAction, bool setPeakDisconnectTimeout, int valuePeakDisconnectTimeout, bool setPeakExtendedDisconnectAction, SessionChangeHostingAction valuePeakExtendedDisconnectAction, bool setPeakExtendedDisconnectTimeout, int valuePeakExtendedDisconnectTimeout, bool setPeakLogOffAction, SessionChangeHostingAction valuePeakLogOffAction, bool setPeakLogOffTimeout, int valuePeakLogOffTimeout, bool setProtocolPriority, string[] valueProtocolPriority, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setShutdownDesktopsAfterUse, bool valueShutdownDesktopsAfterUse, bool setTimeZone, string valueTimeZone, int[] uniqueIDs, bool isSilent) {
            return base.Channel.SetChbDesktopGroupByUniqueId(out errorUniqueID, out sdkObjects, setAutomaticPowerOnForAssigned, valueAutomaticPowerOnForAssigned, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setName, valueName, setOffPeakBufferSizePercent, valueOffPeakBufferSizePercent, setOffPeakDisconnectAction, valueOffPeakDisconnectAction, setOffPeakDisconnectTimeout, valueOffPeakDisconnectTimeout, setOffPeakExtendedDisconnectAction, valueOffPeakExtendedDisconnectAction, setOffPeakExtendedDisconnectTimeout, valueOffPeakExtendedDisconnectTimeout, setOffPeakLogOffAction, valueOffPeakLogOffAction, setOffPeakLogOffTimeout, valueOffPeakLogOffTimeout, setPeakBufferSizePercent, valuePeakBufferSizePercent, setPeakDisconnectAction, valuePeakDisconnectAction, setPeakDisconnectTimeout, valuePeakDisconnectTimeout, setPeakExtendedDisconnectAction, valuePeakExtendedDisconnectAction, setPeakExtendedDisconnectTimeout, valuePeakExtendedDisconnectTimeout, setPeakLogOffAction, valuePeakLogOffAction, setPeakLogOffTimeout, valuePeakLogOffTimeout, setProtocolPriority, valueProtocolPriority, setPublishedName, valuePublishedName, setSecureIcaRequired, valueSecureIcaRequired, setShutdownDesktopsAfterUse, valueShutdownDesktopsAfterUse, setTimeZone, valueTimeZone, uniqueIDs, isSilent);
        }
        
        /// <summary>
        ///     Creates a new desktop group based on the specified properties.
        ///     Set the Name and ProvisioningType properties and any other required relationships before invoking Commit to save the desktop group.
        /// </summary>
        public ReturnRecord NewChbDesktopGroup(out DesktopGroup sdkObject, string[] propertyName, object[] propertyValue) {
            return base.Channel.NewChbDesktopGroup(out sdkObject, propertyName, propertyValue);
        }
        
        /// <summary>
        ///     Removes desktop group.
        /// </summary>
        public ReturnRecord RemoveChbDesktopGroupByName(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string name, bool force) {
            return base.Channel.RemoveChbDesktopGroupByName(out errorUniqueID, relationshipName, relatedObject, name, force);
        }
        
        /// <summary>
        ///     Removes desktop group.
        /// </summary>
        public ReturnRecord RemoveChbDesktopGroupByUniqueId(out int errorUniqueID, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, bool force) {
            return base.Channel.RemoveChbDesktopGroupByUniqueId(out errorUniqueID, relationshipName, relatedObject, uniqueIDs, force);
        }
        
        /// <summary>
        ///     Modifies existing objects in the broker using the specified filter.<br />
        ///     Note: The filter provided should only select objects in the same level of hierarchy.<br />
        ///     These can be either configuration objects or machine access objects.
        /// </summary>
        public ReturnRecord SetChbPrivateDesktopByName(out int errorUniqueID, out PrivateDesktop[] sdkObjects, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, System.Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setIconUid, System.Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent) {
            return base.Channel.SetChbPrivateDesktopByName(out errorUniqueID, out sdkObjects, setAssignedClientName, valueAssignedClientName, setAssignedIPAddress, valueAssignedIPAddress, setColorDepth, valueColorDepth, setDescription, valueDescription, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setPublishedName, valuePublishedName, setSecureIcaRequired, valueSecureIcaRequired, origName, isSilent);
        }
    }
}
