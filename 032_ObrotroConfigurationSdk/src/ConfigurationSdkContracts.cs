namespace Obrotro.Configuration.Sdk {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Return codes indicating the success or failure of the API operation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReturnCode", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public enum ReturnCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoOp = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExceptionThrown = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidPortNumber = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidAdminServer = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoDBConnections = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatabaseError = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataStoreException = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatabaseNotConfigured = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GetSchemasFailed = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConnectionString = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatabaseConnectionDetailsAlreadyConfigured = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidWorkflow = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidWorkflowState = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoSuitableServiceInstance = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncompatibleServiceGroupUid = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidPurgeAndAsynchronous = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobPurgeFailed = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidWorkflowHost = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OperationCanceled = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownObject = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartialData = 21,
        
        /// <summary>
        /// Returned when an Active Directory lookup request fails
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActiveDirectoryAccountResolutionFailed = 22,
        
        /// <summary>
        /// Returned when the query against the Database fails
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CouldNotQueryDatabase = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationError = 24,
        
        /// <summary>
        /// The parameter(s) provided are the correct type but an incompatible combination
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidParameterCombination = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidFilter = 26,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PermissionDenied = 27,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuthorizationError = 28,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScopeNotFound = 29,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigurationLoggingError = 30,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateObject = 31,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownDataStore = 32,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectNotFound = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ControllerNameLookupFailed = 34,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartialDataDetail = 35,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartialDataReturned = 36,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LargestReturnCode = 37,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScriptTypes", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public enum ScriptTypes : int {
        
        /// <summary>
        /// Full Database script
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Database = 1,
        
        /// <summary>
        /// Full Database script
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullDatabase = 1,
        
        /// <summary>
        /// Instance script
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Instance = 2,
        
        /// <summary>
        /// Login script
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Login = 4,
        
        /// <summary>
        /// Evict script
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Evict = 8,
    }
    
    /// <summary>
    /// The state of a service exposing the status API
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public enum ServiceState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = -1,
        
        /// <summary>
        /// Service is stopped.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 0,
        
        /// <summary>
        /// Service is started.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        On = 1,
        
        /// <summary>
        /// Service is started and initialized.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 2,
    }
    
    /// <summary>
    /// The status of a service
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.Utilities.Service")]
    public enum ServiceStatus : int {
        
        /// <summary>
        /// Service is stopped.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stopped = 0,
        
        /// <summary>
        /// Database is not configured.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBUnconfigured = 1,
        
        /// <summary>
        /// Database connection rejected.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBRejectedConnection = 2,
        
        /// <summary>
        /// Database did not satisfy one or more checks.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConfigured = 3,
        
        /// <summary>
        /// Database does not exist.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBNotFound = 4,
        
        /// <summary>
        /// Database is missing optional features.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBMissingOptionalFeature = 5,
        
        /// <summary>
        /// Database is missing mandatory features.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBMissingMandatoryFeature = 6,
        
        /// <summary>
        /// Database is of a newer version than service.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBNewerVersionThanService = 7,
        
        /// <summary>
        /// Database is of an older version than service.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBOlderVersionThanService = 8,
        
        /// <summary>
        /// Database has a version change in progress.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBVersionChangeInProgress = 9,
        
        /// <summary>
        /// Everything OK.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 10,
        
        /// <summary>
        /// Something wrong and this service has not been unregistered yet.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PendingFailure = 11,
        
        /// <summary>
        /// Unable to connect to this service
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 12,
        
        /// <summary>
        /// Unknown.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceNotInSiteDB = 14,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConnectionString = 15,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.Configuration.Sdk.IConfigurationContract")]
    public interface IConfigurationContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScript", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScriptResponse")]
        ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersions", ReplyAction="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersionsResponse")]
        ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetSchemas", ReplyAction="http://tempuri.org/IDataStoreSdk/GetSchemasResponse")]
        ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore);
        
        /// <summary>
        /// Retrieves the database connection details.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBConnectionResponse")]
        ReturnRecord GetDBConnection(out string connectionString, string dataStore);
        
        /// <summary>
        /// Configure the connection information of the Site database.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/SetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/SetDBConnectionResponse")]
        ReturnRecord SetDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, System.Nullable<System.Guid> loggingId);
        
        /// <summary>
        /// Test a connection string to determine if it is valid
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/TestDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/TestDBConnectionResponse")]
        ReturnRecord TestDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore);
        
        /// <summary>
        /// Gets the service added capabilities for the given service instance
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapability", ReplyAction="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapabilityResponse")]
        ReturnRecord GetServiceAddedCapability(out string[] capabilities);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Service))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Site))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommonGetSdk/CommonGet", ReplyAction="http://tempuri.org/ICommonGetSdk/CommonGetResponse")]
        ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/GetServiceStatus", ReplyAction="http://tempuri.org/IManagementSdk/GetServiceStatusResponse")]
        ReturnRecord GetServiceStatus(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/SetServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/SetServiceMetadataResponse")]
        ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/RemoveServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/RemoveServiceMetadataResponse")]
        ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembership", ReplyAction="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembershipResponse")]
        ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistrationSdk/GetServiceInstances", ReplyAction="http://tempuri.org/IRegistrationSdk/GetServiceInstancesResponse")]
        ReturnRecord GetServiceInstances(out ServiceInstance[] serviceInstances);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/SetSite", ReplyAction="http://tempuri.org/IConfigurationContract/SetSiteResponse")]
        ReturnRecord SetSite(out Site site, System.Collections.Generic.Dictionary<string, object> setProperties, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/Import", ReplyAction="http://tempuri.org/IConfigurationContract/ImportResponse")]
        ReturnRecord Import(string content, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/GetSite", ReplyAction="http://tempuri.org/IConfigurationContract/GetSiteResponse")]
        ReturnRecord GetSite(out Site site);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/GetLicensingModel", ReplyAction="http://tempuri.org/IConfigurationContract/GetLicensingModelResponse")]
        ReturnRecord GetLicensingModel(out string[] licensingModels, string productCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/GetProduct", ReplyAction="http://tempuri.org/IConfigurationContract/GetProductResponse")]
        ReturnRecord GetProduct(out System.Collections.Generic.Dictionary<string, object>[] products);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/GetProductFeature", ReplyAction="http://tempuri.org/IConfigurationContract/GetProductFeatureResponse")]
        ReturnRecord GetProductFeature(out string[] productFeatures, string productCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/GetProductEdition", ReplyAction="http://tempuri.org/IConfigurationContract/GetProductEditionResponse")]
        ReturnRecord GetProductEdition(out string[] productEditions, string productCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/GetProductVersion", ReplyAction="http://tempuri.org/IConfigurationContract/GetProductVersionResponse")]
        ReturnRecord GetProductVersion(out string[] productVersions, string productCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/GetEnabledFeature", ReplyAction="http://tempuri.org/IConfigurationContract/GetEnabledFeatureResponse")]
        ReturnRecord GetEnabledFeature(out string[] enabledFeatures);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/UnregisterRegisteredServiceInstance", ReplyAction="http://tempuri.org/IConfigurationContract/UnregisterRegisteredServiceInstanceResponse")]
        ReturnRecord UnregisterRegisteredServiceInstance(System.Guid serviceInstanceUid, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/NewServiceInstance", ReplyAction="http://tempuri.org/IConfigurationContract/NewServiceInstanceResponse")]
        ReturnRecord NewServiceInstance(out ServiceInstance serviceInstanceObject, System.Guid serviceGroupUid, string serviceGroupName, string serviceType, string address, string binding, int version, string serviceAccount, string serviceAccountSid, string interfaceType, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/SetServiceInstance", ReplyAction="http://tempuri.org/IConfigurationContract/SetServiceInstanceResponse")]
        ReturnRecord SetServiceInstance(out ServiceInstance serviceInstanceObject, bool passThru, System.Guid serviceInstanceUid, string address, bool addressSpecified, System.Nullable<System.Guid> loggingId);
        
        /// <summary>
        /// This operation removes the service group that is specified.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/RemoveConfigServiceGroup", ReplyAction="http://tempuri.org/IConfigurationContract/RemoveConfigServiceGroupResponse")]
        ReturnRecord RemoveConfigServiceGroup(System.Guid serviceGroupUid, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/SetConfigServiceInstanceMetadata", ReplyAction="http://tempuri.org/IConfigurationContract/SetConfigServiceInstanceMetadataResponse")]
        ReturnRecord SetConfigServiceInstanceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/RemoveConfigServiceInstanceMetadata", ReplyAction="http://tempuri.org/IConfigurationContract/RemoveConfigServiceInstanceMetadataResponse")]
        ReturnRecord RemoveConfigServiceInstanceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/SetConfigServiceGroupMetadata", ReplyAction="http://tempuri.org/IConfigurationContract/SetConfigServiceGroupMetadataResponse")]
        ReturnRecord SetConfigServiceGroupMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/RemoveConfigServiceGroupMetadata", ReplyAction="http://tempuri.org/IConfigurationContract/RemoveConfigServiceGroupMetadataResponse")]
        ReturnRecord RemoveConfigServiceGroupMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/SetConfigSiteMetadata", ReplyAction="http://tempuri.org/IConfigurationContract/SetConfigSiteMetadataResponse")]
        ReturnRecord SetConfigSiteMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationContract/RemoveConfigSiteMetadata", ReplyAction="http://tempuri.org/IConfigurationContract/RemoveConfigSiteMetadataResponse")]
        ReturnRecord RemoveConfigSiteMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.Configuration.Sdk.IPublishTypes")]
    public interface IPublishTypes {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishReturnCode", ReplyAction="http://tempuri.org/IPublishTypes/PublishReturnCodeResponse")]
        ReturnCode PublishReturnCode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishScriptTypes", ReplyAction="http://tempuri.org/IPublishTypes/PublishScriptTypesResponse")]
        ScriptTypes PublishScriptTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishService", ReplyAction="http://tempuri.org/IPublishTypes/PublishServiceResponse")]
        Service PublishService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishStatus", ReplyAction="http://tempuri.org/IPublishTypes/PublishStatusResponse")]
        ConfigurationStatus PublishStatus();
    }
}
