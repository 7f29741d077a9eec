#pragma warning disable 1591

namespace Obrotro.Host.Sdk {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.Host.Sdk.ISdkHostingUnitService")]
    public interface ISdkHostingUnitService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScript", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScriptResponse")]
        ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersions", ReplyAction="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersionsResponse")]
        ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetSchemas", ReplyAction="http://tempuri.org/IDataStoreSdk/GetSchemasResponse")]
        ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBConnectionResponse")]
        ReturnRecord GetDBConnection(out string connectionString, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/SetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/SetDBConnectionResponse")]
        ReturnRecord SetDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/TestDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/TestDBConnectionResponse")]
        ReturnRecord TestDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapability", ReplyAction="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapabilityResponse")]
        ReturnRecord GetServiceAddedCapability(out string[] capabilities);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopedObjectType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ItemConfigurationObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(char[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(NetworkMapping))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Network))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(bool[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Storage[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HypervisorVMObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HypervisorVMObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HypervisorObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(NodeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HypervisorRegion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HypervisorRegion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HypervisorObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HostingUnit))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Network[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Storage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HostingUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StorageType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HypervisorConnection[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VmSnapshotConfigurationObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HostStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConnectionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HypervisorConnection))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HypervisorPlugin[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HypervisorPlugin))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(NetworkMapping[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommonGetSdk/CommonGet", ReplyAction="http://tempuri.org/ICommonGetSdk/CommonGetResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Service))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/GetServiceStatus", ReplyAction="http://tempuri.org/IManagementSdk/GetServiceStatusResponse")]
        ReturnRecord GetServiceStatus(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/SetServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/SetServiceMetadataResponse")]
        ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/RemoveServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/RemoveServiceMetadataResponse")]
        ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembership", ReplyAction="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembershipResponse")]
        ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configInterServiceInstance, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistrationSdk/GetServiceInstances", ReplyAction="http://tempuri.org/IRegistrationSdk/GetServiceInstancesResponse")]
        ReturnRecord GetServiceInstances(out ServiceInstance[] serviceInstances);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/SetHypHostingUnitMetadata", ReplyAction="http://tempuri.org/ISdkHostingUnitService/SetHypHostingUnitMetadataResponse")]
        ReturnRecord SetHypHostingUnitMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RemoveHypHostingUnitMetadata", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RemoveHypHostingUnitMetadataResponse")]
        ReturnRecord RemoveHypHostingUnitMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/SetHypHypervisorConnectionMetadata", ReplyAction="http://tempuri.org/ISdkHostingUnitService/SetHypHypervisorConnectionMetadataResponse")]
        ReturnRecord SetHypHypervisorConnectionMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RemoveHypHypervisorConnectionMetadata", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RemoveHypHypervisorConnectionMetadataResponse")]
        ReturnRecord RemoveHypHypervisorConnectionMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/NewHypervisorConnection", ReplyAction="http://tempuri.org/ISdkHostingUnitService/NewHypervisorConnectionResponse")]
        ReturnRecord NewHypervisorConnection(out HypervisorConnection connection, string name, string userName, char[] password, ConnectionType connectionType, string[] addresses, string pluginId, bool commit, string[] scope, System.Collections.Generic.Dictionary<string, string> metadata, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RenameHypervisorConnectionById", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RenameHypervisorConnectionByIdResponse")]
        ReturnRecord RenameHypervisorConnectionById(out HypervisorConnection hypervisorConnection, System.Guid id, string newName, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RenameHypervisorConnectionByName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RenameHypervisorConnectionByNameResponse")]
        ReturnRecord RenameHypervisorConnectionByName(out HypervisorConnection hypervisorConnection, string name, string newName, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/DeleteHypervisorConnectionById", ReplyAction="http://tempuri.org/ISdkHostingUnitService/DeleteHypervisorConnectionByIdResponse")]
        ReturnRecord DeleteHypervisorConnectionById(System.Guid id, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/DeleteHypervisorConnectionByName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/DeleteHypervisorConnectionByNameResponse")]
        ReturnRecord DeleteHypervisorConnectionByName(string name, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/SetHypervisorConnectionByName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/SetHypervisorConnectionByNameResponse")]
        ReturnRecord SetHypervisorConnectionByName(out HypervisorConnection hypervisorConnection, string name, bool isUserNameSpecified, string userName, bool isPasswordSpecified, char[] password, bool isHypervisorAddressSpecified, string[] hypervisorAddress, bool isMaintenanceModeSpecified, bool maintenanceMode, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/SetHypervisorConnectionById", ReplyAction="http://tempuri.org/ISdkHostingUnitService/SetHypervisorConnectionByIdResponse")]
        ReturnRecord SetHypervisorConnectionById(out HypervisorConnection hypervisorConnection, System.Guid id, bool isUserNameSpecified, string userName, bool isPasswordSpecified, char[] password, bool isHypervisorAddressSpecified, string[] hypervisorAddress, bool isMaintenanceModeSpecified, bool maintenanceMode, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/SetVirtualHypervisorConnection", ReplyAction="http://tempuri.org/ISdkHostingUnitService/SetVirtualHypervisorConnectionResponse")]
        ReturnRecord SetVirtualHypervisorConnection(HypervisorConnection connection, char[] password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/AddAddressToHypervisorConnectionId", ReplyAction="http://tempuri.org/ISdkHostingUnitService/AddAddressToHypervisorConnectionIdResponse")]
        ReturnRecord AddAddressToHypervisorConnectionId(out HypervisorConnection connection, System.Guid hypervisorConnectionId, string address, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/AddAddressToHypervisorConnectionName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/AddAddressToHypervisorConnectionNameResponse")]
        ReturnRecord AddAddressToHypervisorConnectionName(out HypervisorConnection connection, string hypervisorConnectionName, string address, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RemoveAddressForHypervisorConnectionId", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RemoveAddressForHypervisorConnectionIdResponse")]
        ReturnRecord RemoveAddressForHypervisorConnectionId(out HypervisorConnection connection, System.Guid hypervisorConnectionId, string address, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RemoveAddressForHypervisorConnectionName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RemoveAddressForHypervisorConnectionNameResponse")]
        ReturnRecord RemoveAddressForHypervisorConnectionName(out HypervisorConnection connection, string hypervisorConnectionName, string address, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RefreshHypervisorConnectionForConnection", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RefreshHypervisorConnectionForConnectionResponse")]
        ReturnRecord RefreshHypervisorConnectionForConnection(HypervisorConnection connection, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetAllXenServerAddresses", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetAllXenServerAddressesResponse")]
        ReturnRecord GetAllXenServerAddresses(out string[] addresses, HypervisorConnection connection, char[] password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetHypervisorConnectionTypeFactories", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetHypervisorConnectionTypeFactoriesResponse")]
        ReturnRecord GetHypervisorConnectionTypeFactories(out HypervisorPlugin[] hypervisorPlugins, string locale);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetConfigurationDataForItem", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetConfigurationDataForItemResponse")]
        ReturnRecord GetConfigurationDataForItem(out System.Collections.Generic.Dictionary<string, object> configurationData, HypervisorConnection connection, char[] password, string itemPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetConfigurationObjectForItem", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetConfigurationObjectForItemResponse")]
        ReturnRecord GetConfigurationObjectForItem(out ItemConfigurationObject configurationData, HypervisorConnection connection, char[] password, string itemPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetHypervisorVmObjectList", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetHypervisorVmObjectListResponse")]
        ReturnRecord GetHypervisorVmObjectList(out HypervisorVMObject[] vmObjectList, HypervisorConnection connection, char[] password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/NewVMSnapshot", ReplyAction="http://tempuri.org/ISdkHostingUnitService/NewVMSnapshotResponse")]
        ReturnRecord NewVMSnapshot(out System.Guid operationId, HypervisorConnection connection, string vmPath, char[] password, string snapshotName, string snapshotDescription, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetSnapshotItem", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetSnapshotItemResponse")]
        ReturnRecord GetSnapshotItem(out HypervisorObject snapshotItem, HypervisorConnection connection, System.Guid operationId, char[] password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/StartVm", ReplyAction="http://tempuri.org/ISdkHostingUnitService/StartVmResponse")]
        ReturnRecord StartVm(HypervisorConnection connection, string vmPath, char[] password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/StopVm", ReplyAction="http://tempuri.org/ISdkHostingUnitService/StopVmResponse")]
        ReturnRecord StopVm(HypervisorConnection connection, string vmPath, char[] password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/TestHostingUnitNameAvailable", ReplyAction="http://tempuri.org/ISdkHostingUnitService/TestHostingUnitNameAvailableResponse")]
        ReturnRecord TestHostingUnitNameAvailable(out bool[] availability, string[] names);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/TestHypervisorConnectionNameAvailable", ReplyAction="http://tempuri.org/ISdkHostingUnitService/TestHypervisorConnectionNameAvailableResponse")]
        ReturnRecord TestHypervisorConnectionNameAvailable(out bool[] availability, string[] names);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetHypervisorConnectionRegionsByName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetHypervisorConnectionRegionsByNameResponse")]
        ReturnRecord GetHypervisorConnectionRegionsByName(out HypervisorRegion[] regions, string hypervisorConnectionName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetHypervisorConnectionRegionsByUid", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetHypervisorConnectionRegionsByUidResponse")]
        ReturnRecord GetHypervisorConnectionRegionsByUid(out HypervisorRegion[] regions, System.Guid hypervisorConnectionUid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/AddHypervisorConnectionScope", ReplyAction="http://tempuri.org/ISdkHostingUnitService/AddHypervisorConnectionScopeResponse")]
        ReturnRecord AddHypervisorConnectionScope(System.Guid[] ids, string[] names, string[] scopes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RemoveHypervisorConnectionScope", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RemoveHypervisorConnectionScopeResponse")]
        ReturnRecord RemoveHypervisorConnectionScope(System.Guid[] ids, string[] names, string[] scopes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetHypervisorItemContents", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetHypervisorItemContentsResponse")]
        ReturnRecord GetHypervisorItemContents(out HypervisorObject[] hypervisorObjects, string path, HypervisorConnection connection, char[] password, bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetHypervisorItem", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetHypervisorItemResponse")]
        ReturnRecord GetHypervisorItem(out HypervisorObject hypervisorObject, string path, HypervisorConnection connection, char[] password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/CheckHostingUnitHypervisorConnectionIsAvailable", ReplyAction="http://tempuri.org/ISdkHostingUnitService/CheckHostingUnitHypervisorConnectionIsAvailableResponse")]
        ReturnRecord CheckHostingUnitHypervisorConnectionIsAvailable(string hostingUnitName, System.Guid hostingUnitId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetHostingUnitByName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetHostingUnitByNameResponse")]
        ReturnRecord GetHostingUnitByName(out HostingUnit hostingUnit, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetHostingUnitByUid", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetHostingUnitByUidResponse")]
        ReturnRecord GetHostingUnitByUid(out HostingUnit hostingUnit, System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetAllHostingUnits", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetAllHostingUnitsResponse")]
        ReturnRecord GetAllHostingUnits(out HostingUnit[] hostingUnits);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/NewHostingUnitForConnectionName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/NewHostingUnitForConnectionNameResponse")]
        ReturnRecord NewHostingUnitForConnectionName(out HostingUnit hostingUnit, string name, string connectionName, string rootPath, string[] networkPaths, bool vmTaggingEnabled, bool useLocalStorageCaching, string[] storagePaths, string[] pvdStoragePaths, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/NewHostingUnitForConnectionId", ReplyAction="http://tempuri.org/ISdkHostingUnitService/NewHostingUnitForConnectionIdResponse")]
        ReturnRecord NewHostingUnitForConnectionId(out HostingUnit hostingUnit, string name, System.Guid connectionId, string rootPath, string[] networkPaths, bool vmTaggingEnabled, bool useLocalStorageCaching, string[] storagePaths, string[] pvdStoragePaths, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RenameHostingUnitById", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RenameHostingUnitByIdResponse")]
        ReturnRecord RenameHostingUnitById(out HostingUnit hostingUnit, System.Guid id, string newName, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RenameHostingUnitByName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RenameHostingUnitByNameResponse")]
        ReturnRecord RenameHostingUnitByName(out HostingUnit hostingUnit, string name, string newName, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/DeleteHostingUnitByName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/DeleteHostingUnitByNameResponse")]
        ReturnRecord DeleteHostingUnitByName(string name, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/DeleteHostingUnitById", ReplyAction="http://tempuri.org/ISdkHostingUnitService/DeleteHostingUnitByIdResponse")]
        ReturnRecord DeleteHostingUnitById(System.Guid id, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/SetHostingUnitByName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/SetHostingUnitByNameResponse")]
        ReturnRecord SetHostingUnitByName(out HostingUnit hostingUnit, string name, bool isNetworkPathSpecified, string[] networkPaths, bool isVmTaggingEnabledSpecified, bool vmTaggingEnabled, bool isUseLocalStorageCachingSpecified, bool useLocalStorageCaching, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/SetHostingUnitById", ReplyAction="http://tempuri.org/ISdkHostingUnitService/SetHostingUnitByIdResponse")]
        ReturnRecord SetHostingUnitById(out HostingUnit hostingUnit, System.Guid id, bool isNetworkPathSpecified, string[] networkPaths, bool isVmTaggingEnabledSpecified, bool vmTaggingEnabled, bool isUseLocalStorageCachingSpecified, bool useLocalStorageCaching, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/AddStorageToHostingUnitId", ReplyAction="http://tempuri.org/ISdkHostingUnitService/AddStorageToHostingUnitIdResponse")]
        ReturnRecord AddStorageToHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string storagePath, StorageType storageType, bool isConnection, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/AddStorageToHostingUnitName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/AddStorageToHostingUnitNameResponse")]
        ReturnRecord AddStorageToHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string storagePath, StorageType storageType, bool isConnection, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/SetStorageForHostingUnitName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/SetStorageForHostingUnitNameResponse")]
        ReturnRecord SetStorageForHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string storagePath, StorageType storageType, bool superseded, bool isSupersededSet, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/SetStorageForHostingUnitId", ReplyAction="http://tempuri.org/ISdkHostingUnitService/SetStorageForHostingUnitIdResponse")]
        ReturnRecord SetStorageForHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string storagePath, StorageType storageType, bool superseded, bool isSupersededSet, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RemoveStorageForHostingUnitId", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RemoveStorageForHostingUnitIdResponse")]
        ReturnRecord RemoveStorageForHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string storagePath, StorageType storageType, bool isConnection, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RemoveStorageForHostingUnitName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RemoveStorageForHostingUnitNameResponse")]
        ReturnRecord RemoveStorageForHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string storagePath, StorageType storageType, bool isConnection, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/AddNetworkToHostingUnitId", ReplyAction="http://tempuri.org/ISdkHostingUnitService/AddNetworkToHostingUnitIdResponse")]
        ReturnRecord AddNetworkToHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string networkPath, bool isConnection, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/AddNetworkToHostingUnitName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/AddNetworkToHostingUnitNameResponse")]
        ReturnRecord AddNetworkToHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string networkPath, bool isConnection, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RemoveNetworkForHostingUnitId", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RemoveNetworkForHostingUnitIdResponse")]
        ReturnRecord RemoveNetworkForHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string networkPath, bool isConnection, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/RemoveNetworkForHostingUnitName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/RemoveNetworkForHostingUnitNameResponse")]
        ReturnRecord RemoveNetworkForHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string networkPath, bool isConnection, Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/CheckHypervisorConnectionIsAvailable", ReplyAction="http://tempuri.org/ISdkHostingUnitService/CheckHypervisorConnectionIsAvailableResponse")]
        ReturnRecord CheckHypervisorConnectionIsAvailable(string connectionName, System.Guid connectionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetAllHypervisorConnections", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetAllHypervisorConnectionsResponse")]
        ReturnRecord GetAllHypervisorConnections(out HypervisorConnection[] connections);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetHypervisorConnectionByName", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetHypervisorConnectionByNameResponse")]
        ReturnRecord GetHypervisorConnectionByName(out HypervisorConnection connection, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISdkHostingUnitService/GetHypervisorConnectionByUid", ReplyAction="http://tempuri.org/ISdkHostingUnitService/GetHypervisorConnectionByUidResponse")]
        ReturnRecord GetHypervisorConnectionByUid(out HypervisorConnection connection, System.Guid id);
    }
}

#pragma warning restore 1591
