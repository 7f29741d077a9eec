namespace Obrotro.Host.Sdk {
    using System.Diagnostics;
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SdkHostingUnitServiceClient : ISdkHostingUnitService {
        private Obrotro.Host.Sdk.Utility.AdminConnection<ISdkHostingUnitService> conn;
        
        public SdkHostingUnitServiceClient(string adminAddress, Obrotro.Host.Sdk.Utility.SdkBinding? adminBinding) {
            conn = Obrotro.Host.Sdk.Utility.AdminConnection<ISdkHostingUnitService>.GetAdminConnection(adminAddress, "Obrotro/HostContract/v2", adminBinding);
        }
        
        private TResult CallAndRetry<TResult>(System.Func<TResult> operation) {
            try {
                return conn.CallAndRetry<TResult>(operation);
            }
            catch {
                conn = Obrotro.Host.Sdk.Utility.AdminConnection<ISdkHostingUnitService>.RefreshWcf(conn);
                return operation();
            }
        }
        
        public ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore) {
            string scriptTemp = default(string);
            bool needsExclusiveTemp = default(bool);
            bool canUndoTemp = default(bool);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetDBVersionChangeScript(out scriptTemp, out needsExclusiveTemp, out canUndoTemp, databaseName, targetVersion, dataStore); });
            script = scriptTemp;
            needsExclusive = needsExclusiveTemp;
            canUndo = canUndoTemp;
            return retValue;
        }
        
        public ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore) {
            System.Version[] versionsTemp = default(System.Version[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetPossibleDBVersions(out versionsTemp, includeCurrent, includeUpgrades, includeDowngrades, includeUnreachable, dataStore); });
            versions = versionsTemp;
            return retValue;
        }
        
        public ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore) {
            string schemaTemp = default(string);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetSchemas(out schemaTemp, databaseName, serviceGroupName, scriptType, localDatabase, sid, dataStore); });
            schema = schemaTemp;
            return retValue;
        }
        
        public ReturnRecord GetDBConnection(out string connectionString, string dataStore) {
            string connectionStringTemp = default(string);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetDBConnection(out connectionStringTemp, dataStore); });
            connectionString = connectionStringTemp;
            return retValue;
        }
        
        public ReturnRecord SetDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, System.Nullable<System.Guid> loggingId) {
            ServiceStatus statusTemp = default(ServiceStatus);
            System.Collections.Generic.Dictionary<string, string> errorDataTemp = default(System.Collections.Generic.Dictionary<string, string>);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.SetDBConnection(out statusTemp, out errorDataTemp, connectionString, dataStore, loggingId); });
            status = statusTemp;
            errorData = errorDataTemp;
            return retValue;
        }
        
        public ReturnRecord TestDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore) {
            ServiceStatus statusTemp = default(ServiceStatus);
            System.Collections.Generic.Dictionary<string, string> errorDataTemp = default(System.Collections.Generic.Dictionary<string, string>);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.TestDBConnection(out statusTemp, out errorDataTemp, connectionString, dataStore); });
            status = statusTemp;
            errorData = errorDataTemp;
            return retValue;
        }
        
        public ReturnRecord GetServiceAddedCapability(out string[] capabilities) {
            string[] capabilitiesTemp = default(string[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetServiceAddedCapability(out capabilitiesTemp); });
            capabilities = capabilitiesTemp;
            return retValue;
        }
        
        public ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount) {
            int totalAvailableResultCountTemp = default(int);
            object[] recordsTemp = default(object[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.CommonGet(out totalAvailableResultCountTemp, out recordsTemp, operationName, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount); });
            totalAvailableResultCount = totalAvailableResultCountTemp;
            records = recordsTemp;
            return retValue;
        }
        
        public ReturnRecord GetServiceStatus(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData) {
            ServiceStatus statusTemp = default(ServiceStatus);
            System.Collections.Generic.Dictionary<string, string> errorDataTemp = default(System.Collections.Generic.Dictionary<string, string>);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {return conn.Proxy.GetServiceStatus(out statusTemp, out errorDataTemp); });
            status = statusTemp;
            errorData = errorDataTemp;
            return retValue;
        }
        
        public ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            System.Collections.Generic.Dictionary<string, string> resultsTemp = default(System.Collections.Generic.Dictionary<string, string>);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.SetServiceMetadata(out resultsTemp, objectIds, objectName, properties, allowUpdate, loggingId); });
            results = resultsTemp;
            return retValue;
        }
        
        public ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RemoveServiceMetadata(objectIds, objectName, properties, loggingId); });
        }
        
        public ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId) {
            return CallAndRetry<ReturnRecord>(delegate() {return conn.Proxy.ResetServiceGroupMembership(configInterServiceInstance, loggingId); });
        }
        
        public ReturnRecord GetServiceInstances(out ServiceInstance[] serviceInstances) {
            ServiceInstance[] serviceInstancesTemp = default(ServiceInstance[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {return conn.Proxy.GetServiceInstances(out serviceInstancesTemp); });
            serviceInstances = serviceInstancesTemp;
            return retValue;
        }
        
        public ReturnRecord SetHypHostingUnitMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            System.Collections.Generic.Dictionary<string, string> resultsTemp = default(System.Collections.Generic.Dictionary<string, string>);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.SetHypHostingUnitMetadata(out resultsTemp, objectIds, objectName, properties, allowUpdate, loggingId); });
            results = resultsTemp;
            return retValue;
        }
        
        public ReturnRecord RemoveHypHostingUnitMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RemoveHypHostingUnitMetadata(objectIds, objectName, properties, loggingId); });
        }
        
        public ReturnRecord SetHypHypervisorConnectionMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            System.Collections.Generic.Dictionary<string, string> resultsTemp = default(System.Collections.Generic.Dictionary<string, string>);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.SetHypHypervisorConnectionMetadata(out resultsTemp, objectIds, objectName, properties, allowUpdate, loggingId); });
            results = resultsTemp;
            return retValue;
        }
        
        public ReturnRecord RemoveHypHypervisorConnectionMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RemoveHypHypervisorConnectionMetadata(objectIds, objectName, properties, loggingId); });
        }
        
        public ReturnRecord NewHypervisorConnection(out HypervisorConnection connection, string name, string userName, char[] password, ConnectionType connectionType, string[] addresses, string pluginId, bool commit, string[] scope, System.Collections.Generic.Dictionary<string, string> metadata, System.Nullable<System.Guid> loggingId) {
            HypervisorConnection connectionTemp = default(HypervisorConnection);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.NewHypervisorConnection(out connectionTemp, name, userName, password, connectionType, addresses, pluginId, commit, scope, metadata, loggingId); });
            connection = connectionTemp;
            return retValue;
        }
        
        public ReturnRecord RenameHypervisorConnectionById(out HypervisorConnection hypervisorConnection, System.Guid id, string newName, System.Nullable<System.Guid> loggingId) {
            HypervisorConnection hypervisorConnectionTemp = default(HypervisorConnection);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RenameHypervisorConnectionById(out hypervisorConnectionTemp, id, newName, loggingId); });
            hypervisorConnection = hypervisorConnectionTemp;
            return retValue;
        }
        
        public ReturnRecord RenameHypervisorConnectionByName(out HypervisorConnection hypervisorConnection, string name, string newName, System.Nullable<System.Guid> loggingId) {
            HypervisorConnection hypervisorConnectionTemp = default(HypervisorConnection);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RenameHypervisorConnectionByName(out hypervisorConnectionTemp, name, newName, loggingId); });
            hypervisorConnection = hypervisorConnectionTemp;
            return retValue;
        }
        
        public ReturnRecord DeleteHypervisorConnectionById(System.Guid id, System.Nullable<System.Guid> loggingId) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.DeleteHypervisorConnectionById(id, loggingId); });
        }
        
        public ReturnRecord DeleteHypervisorConnectionByName(string name, System.Nullable<System.Guid> loggingId) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.DeleteHypervisorConnectionByName(name, loggingId); });
        }
        
        public ReturnRecord SetHypervisorConnectionByName(out HypervisorConnection hypervisorConnection, string name, bool isUserNameSpecified, string userName, bool isPasswordSpecified, char[] password, bool isHypervisorAddressSpecified, string[] hypervisorAddress, bool isMaintenanceModeSpecified, bool maintenanceMode, System.Nullable<System.Guid> loggingId) {
            HypervisorConnection hypervisorConnectionTemp = default(HypervisorConnection);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.SetHypervisorConnectionByName(out hypervisorConnectionTemp, name, isUserNameSpecified, userName, isPasswordSpecified, password, isHypervisorAddressSpecified, hypervisorAddress, isMaintenanceModeSpecified, maintenanceMode, loggingId); });
            hypervisorConnection = hypervisorConnectionTemp;
            return retValue;
        }
        
        public ReturnRecord SetHypervisorConnectionById(out HypervisorConnection hypervisorConnection, System.Guid id, bool isUserNameSpecified, string userName, bool isPasswordSpecified, char[] password, bool isHypervisorAddressSpecified, string[] hypervisorAddress, bool isMaintenanceModeSpecified, bool maintenanceMode, System.Nullable<System.Guid> loggingId) {
            HypervisorConnection hypervisorConnectionTemp = default(HypervisorConnection);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.SetHypervisorConnectionById(out hypervisorConnectionTemp, id, isUserNameSpecified, userName, isPasswordSpecified, password, isHypervisorAddressSpecified, hypervisorAddress, isMaintenanceModeSpecified, maintenanceMode, loggingId); });
            hypervisorConnection = hypervisorConnectionTemp;
            return retValue;
        }
        
        public ReturnRecord SetVirtualHypervisorConnection(HypervisorConnection connection, char[] password) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.SetVirtualHypervisorConnection(connection, password); });
        }
        
        public ReturnRecord AddAddressToHypervisorConnectionId(out HypervisorConnection connection, System.Guid hypervisorConnectionId, string address, System.Nullable<System.Guid> loggingId) {
            HypervisorConnection connectionTemp = default(HypervisorConnection);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.AddAddressToHypervisorConnectionId(out connectionTemp, hypervisorConnectionId, address, loggingId); });
            connection = connectionTemp;
            return retValue;
        }
        
        public ReturnRecord AddAddressToHypervisorConnectionName(out HypervisorConnection connection, string hypervisorConnectionName, string address, System.Nullable<System.Guid> loggingId) {
            HypervisorConnection connectionTemp = default(HypervisorConnection);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.AddAddressToHypervisorConnectionName(out connectionTemp, hypervisorConnectionName, address, loggingId); });
            connection = connectionTemp;
            return retValue;
        }
        
        public ReturnRecord RemoveAddressForHypervisorConnectionId(out HypervisorConnection connection, System.Guid hypervisorConnectionId, string address, System.Nullable<System.Guid> loggingId) {
            HypervisorConnection connectionTemp = default(HypervisorConnection);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RemoveAddressForHypervisorConnectionId(out connectionTemp, hypervisorConnectionId, address, loggingId); });
            connection = connectionTemp;
            return retValue;
        }
        
        public ReturnRecord RemoveAddressForHypervisorConnectionName(out HypervisorConnection connection, string hypervisorConnectionName, string address, System.Nullable<System.Guid> loggingId) {
            HypervisorConnection connectionTemp = default(HypervisorConnection);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RemoveAddressForHypervisorConnectionName(out connectionTemp, hypervisorConnectionName, address, loggingId); });
            connection = connectionTemp;
            return retValue;
        }
        
        public ReturnRecord RefreshHypervisorConnectionForConnection(HypervisorConnection connection, System.Nullable<System.Guid> loggingId) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RefreshHypervisorConnectionForConnection(connection, loggingId); });
        }
        
        public ReturnRecord GetAllXenServerAddresses(out string[] addresses, HypervisorConnection connection, char[] password) {
            string[] addressesTemp = default(string[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetAllXenServerAddresses(out addressesTemp, connection, password); });
            addresses = addressesTemp;
            return retValue;
        }
        
        public ReturnRecord GetHypervisorConnectionTypeFactories(out HypervisorPlugin[] hypervisorPlugins, string locale) {
            HypervisorPlugin[] hypervisorPluginsTemp = default(HypervisorPlugin[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetHypervisorConnectionTypeFactories(out hypervisorPluginsTemp, locale); });
            hypervisorPlugins = hypervisorPluginsTemp;
            return retValue;
        }
        
        public ReturnRecord GetConfigurationDataForItem(out System.Collections.Generic.Dictionary<string, object> configurationData, HypervisorConnection connection, char[] password, string itemPath) {
            System.Collections.Generic.Dictionary<string, object> configurationDataTemp = default(System.Collections.Generic.Dictionary<string, object>);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetConfigurationDataForItem(out configurationDataTemp, connection, password, itemPath); });
            configurationData = configurationDataTemp;
            return retValue;
        }
        
        public ReturnRecord GetConfigurationObjectForItem(out ItemConfigurationObject configurationData, HypervisorConnection connection, char[] password, string itemPath) {
            ItemConfigurationObject configurationDataTemp = default(ItemConfigurationObject);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetConfigurationObjectForItem(out configurationDataTemp, connection, password, itemPath); });
            configurationData = configurationDataTemp;
            return retValue;
        }
        
        public ReturnRecord GetHypervisorVmObjectList(out HypervisorVMObject[] vmObjectList, HypervisorConnection connection, char[] password) {
            HypervisorVMObject[] vmObjectListTemp = default(HypervisorVMObject[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetHypervisorVmObjectList(out vmObjectListTemp, connection, password); });
            vmObjectList = vmObjectListTemp;
            return retValue;
        }
        
        public ReturnRecord NewVMSnapshot(out System.Guid operationId, HypervisorConnection connection, string vmPath, char[] password, string snapshotName, string snapshotDescription, System.Nullable<System.Guid> loggingId) {
            System.Guid operationIdTemp = default(System.Guid);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.NewVMSnapshot(out operationIdTemp, connection, vmPath, password, snapshotName, snapshotDescription, loggingId); });
            operationId = operationIdTemp;
            return retValue;
        }
        
        public ReturnRecord GetSnapshotItem(out HypervisorObject snapshotItem, HypervisorConnection connection, System.Guid operationId, char[] password) {
            HypervisorObject snapshotItemTemp = default(HypervisorObject);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetSnapshotItem(out snapshotItemTemp, connection, operationId, password); });
            snapshotItem = snapshotItemTemp;
            return retValue;
        }
        
        public ReturnRecord StartVm(HypervisorConnection connection, string vmPath, char[] password) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.StartVm(connection, vmPath, password); });
        }
        
        public ReturnRecord StopVm(HypervisorConnection connection, string vmPath, char[] password) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.StopVm(connection, vmPath, password); });
        }
        
        public ReturnRecord TestHostingUnitNameAvailable(out bool[] availability, string[] names) {
            bool[] availabilityTemp = default(bool[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.TestHostingUnitNameAvailable(out availabilityTemp, names); });
            availability = availabilityTemp;
            return retValue;
        }
        
        public ReturnRecord TestHypervisorConnectionNameAvailable(out bool[] availability, string[] names) {
            bool[] availabilityTemp = default(bool[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.TestHypervisorConnectionNameAvailable(out availabilityTemp, names); });
            availability = availabilityTemp;
            return retValue;
        }
        
        public ReturnRecord GetHypervisorConnectionRegionsByName(out HypervisorRegion[] regions, string hypervisorConnectionName) {
            HypervisorRegion[] regionsTemp = default(HypervisorRegion[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetHypervisorConnectionRegionsByName(out regionsTemp, hypervisorConnectionName); });
            regions = regionsTemp;
            return retValue;
        }
        
        public ReturnRecord GetHypervisorConnectionRegionsByUid(out HypervisorRegion[] regions, System.Guid hypervisorConnectionUid) {
            HypervisorRegion[] regionsTemp = default(HypervisorRegion[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetHypervisorConnectionRegionsByUid(out regionsTemp, hypervisorConnectionUid); });
            regions = regionsTemp;
            return retValue;
        }
        
        public ReturnRecord AddHypervisorConnectionScope(System.Guid[] ids, string[] names, string[] scopes) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.AddHypervisorConnectionScope(ids, names, scopes); });
        }
        
        public ReturnRecord RemoveHypervisorConnectionScope(System.Guid[] ids, string[] names, string[] scopes) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RemoveHypervisorConnectionScope(ids, names, scopes); });
        }
        
        public ReturnRecord GetHypervisorItemContents(out HypervisorObject[] hypervisorObjects, string path, HypervisorConnection connection, char[] password, bool force) {
            HypervisorObject[] hypervisorObjectsTemp = default(HypervisorObject[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetHypervisorItemContents(out hypervisorObjectsTemp, path, connection, password, force); });
            hypervisorObjects = hypervisorObjectsTemp;
            return retValue;
        }
        
        public ReturnRecord GetHypervisorItem(out HypervisorObject hypervisorObject, string path, HypervisorConnection connection, char[] password) {
            HypervisorObject hypervisorObjectTemp = default(HypervisorObject);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetHypervisorItem(out hypervisorObjectTemp, path, connection, password); });
            hypervisorObject = hypervisorObjectTemp;
            return retValue;
        }
        
        public ReturnRecord CheckHostingUnitHypervisorConnectionIsAvailable(string hostingUnitName, System.Guid hostingUnitId) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.CheckHostingUnitHypervisorConnectionIsAvailable(hostingUnitName, hostingUnitId); });
        }
        
        public ReturnRecord GetHostingUnitByName(out HostingUnit hostingUnit, string name) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetHostingUnitByName(out hostingUnitTemp, name); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord GetHostingUnitByUid(out HostingUnit hostingUnit, System.Guid id) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetHostingUnitByUid(out hostingUnitTemp, id); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord GetAllHostingUnits(out HostingUnit[] hostingUnits) {
            HostingUnit[] hostingUnitsTemp = default(HostingUnit[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetAllHostingUnits(out hostingUnitsTemp); });
            hostingUnits = hostingUnitsTemp;
            return retValue;
        }
        
        public ReturnRecord NewHostingUnitForConnectionName(out HostingUnit hostingUnit, string name, string connectionName, string rootPath, string[] networkPaths, bool vmTaggingEnabled, bool useLocalStorageCaching, string[] storagePaths, string[] pvdStoragePaths, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.NewHostingUnitForConnectionName(out hostingUnitTemp, name, connectionName, rootPath, networkPaths, vmTaggingEnabled, useLocalStorageCaching, storagePaths, pvdStoragePaths, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord NewHostingUnitForConnectionId(out HostingUnit hostingUnit, string name, System.Guid connectionId, string rootPath, string[] networkPaths, bool vmTaggingEnabled, bool useLocalStorageCaching, string[] storagePaths, string[] pvdStoragePaths, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.NewHostingUnitForConnectionId(out hostingUnitTemp, name, connectionId, rootPath, networkPaths, vmTaggingEnabled, useLocalStorageCaching, storagePaths, pvdStoragePaths, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord RenameHostingUnitById(out HostingUnit hostingUnit, System.Guid id, string newName, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RenameHostingUnitById(out hostingUnitTemp, id, newName, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord RenameHostingUnitByName(out HostingUnit hostingUnit, string name, string newName, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RenameHostingUnitByName(out hostingUnitTemp, name, newName, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord DeleteHostingUnitByName(string name, System.Nullable<System.Guid> loggingId) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.DeleteHostingUnitByName(name, loggingId); });
        }
        
        public ReturnRecord DeleteHostingUnitById(System.Guid id, System.Nullable<System.Guid> loggingId) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.DeleteHostingUnitById(id, loggingId); });
        }
        
        public ReturnRecord SetHostingUnitByName(out HostingUnit hostingUnit, string name, bool isNetworkPathSpecified, string[] networkPaths, bool isVmTaggingEnabledSpecified, bool vmTaggingEnabled, bool isUseLocalStorageCachingSpecified, bool useLocalStorageCaching, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.SetHostingUnitByName(out hostingUnitTemp, name, isNetworkPathSpecified, networkPaths, isVmTaggingEnabledSpecified, vmTaggingEnabled, isUseLocalStorageCachingSpecified, useLocalStorageCaching, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord SetHostingUnitById(out HostingUnit hostingUnit, System.Guid id, bool isNetworkPathSpecified, string[] networkPaths, bool isVmTaggingEnabledSpecified, bool vmTaggingEnabled, bool isUseLocalStorageCachingSpecified, bool useLocalStorageCaching, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.SetHostingUnitById(out hostingUnitTemp, id, isNetworkPathSpecified, networkPaths, isVmTaggingEnabledSpecified, vmTaggingEnabled, isUseLocalStorageCachingSpecified, useLocalStorageCaching, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord AddStorageToHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string storagePath, StorageType storageType, bool isConnection, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.AddStorageToHostingUnitId(out hostingUnitTemp, hostingUnitId, storagePath, storageType, isConnection, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord AddStorageToHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string storagePath, StorageType storageType, bool isConnection, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.AddStorageToHostingUnitName(out hostingUnitTemp, hostingUnitName, storagePath, storageType, isConnection, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord SetStorageForHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string storagePath, StorageType storageType, bool superseded, bool isSupersededSet, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.SetStorageForHostingUnitName(out hostingUnitTemp, hostingUnitName, storagePath, storageType, superseded, isSupersededSet, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord SetStorageForHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string storagePath, StorageType storageType, bool superseded, bool isSupersededSet, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.SetStorageForHostingUnitId(out hostingUnitTemp, hostingUnitId, storagePath, storageType, superseded, isSupersededSet, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord RemoveStorageForHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string storagePath, StorageType storageType, bool isConnection, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RemoveStorageForHostingUnitId(out hostingUnitTemp, hostingUnitId, storagePath, storageType, isConnection, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord RemoveStorageForHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string storagePath, StorageType storageType, bool isConnection, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RemoveStorageForHostingUnitName(out hostingUnitTemp, hostingUnitName, storagePath, storageType, isConnection, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord AddNetworkToHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string networkPath, bool isConnection, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.AddNetworkToHostingUnitId(out hostingUnitTemp, hostingUnitId, networkPath, isConnection, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord AddNetworkToHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string networkPath, bool isConnection, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.AddNetworkToHostingUnitName(out hostingUnitTemp, hostingUnitName, networkPath, isConnection, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord RemoveNetworkForHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string networkPath, bool isConnection, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RemoveNetworkForHostingUnitId(out hostingUnitTemp, hostingUnitId, networkPath, isConnection, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord RemoveNetworkForHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string networkPath, bool isConnection, System.Nullable<System.Guid> loggingId) {
            HostingUnit hostingUnitTemp = default(HostingUnit);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.RemoveNetworkForHostingUnitName(out hostingUnitTemp, hostingUnitName, networkPath, isConnection, loggingId); });
            hostingUnit = hostingUnitTemp;
            return retValue;
        }
        
        public ReturnRecord CheckHypervisorConnectionIsAvailable(string connectionName, System.Guid connectionId) {
            return CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.CheckHypervisorConnectionIsAvailable(connectionName, connectionId); });
        }
        
        public ReturnRecord GetAllHypervisorConnections(out HypervisorConnection[] connections) {
            HypervisorConnection[] connectionsTemp = default(HypervisorConnection[]);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetAllHypervisorConnections(out connectionsTemp); });
            connections = connectionsTemp;
            return retValue;
        }
        
        public ReturnRecord GetHypervisorConnectionByName(out HypervisorConnection connection, string name) {
            HypervisorConnection connectionTemp = default(HypervisorConnection);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetHypervisorConnectionByName(out connectionTemp, name); });
            connection = connectionTemp;
            return retValue;
        }
        
        public ReturnRecord GetHypervisorConnectionByUid(out HypervisorConnection connection, System.Guid id) {
            HypervisorConnection connectionTemp = default(HypervisorConnection);
            ReturnRecord retValue = CallAndRetry<ReturnRecord>(delegate() {
																					return conn.Proxy.GetHypervisorConnectionByUid(out connectionTemp, id); });
            connection = connectionTemp;
            return retValue;
        }
    }
}
