namespace Obrotro.ConfigurationLogging.Sdk {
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
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.ConfigurationLogging.Sdk.IConfigurationLoggingService")]
    public interface IConfigurationLoggingService {
        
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
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationLoggingStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataStoreConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HighLevelOperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LowLevelOperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OperationDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OperationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Site))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceStatus))]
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
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDataStore", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDataStoreResponse")]
        ReturnRecord GetDataStore(out DataStoreConfiguration[] dataStores);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/ResetDataStore", ReplyAction="http://tempuri.org/IDataStoreSdk/ResetDataStoreResponse")]
        ReturnRecord ResetDataStore(out ServiceStatus status, string dataStore, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/GetReportData", ReplyAction="http://tempuri.org/IConfigurationLoggingService/GetReportDataResponse")]
        ReturnRecord GetReportData(out HighLevelOperation[] operations, out int batchEndId, System.DateTime startDateRange, System.DateTime endDateRange, int batchSize, int batchStartId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/GetLogSummary", ReplyAction="http://tempuri.org/IConfigurationLoggingService/GetLogSummaryResponse")]
        ReturnRecord GetLogSummary(out System.Collections.Generic.Dictionary<System.DateTime, int> logSummary, System.DateTime startDateRange, System.DateTime endDateRange, long intervalSeconds, System.Nullable<OperationType> operationType, bool getLowLevelOperations, bool includeIncomplete);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/GetSite", ReplyAction="http://tempuri.org/IConfigurationLoggingService/GetSiteResponse")]
        ReturnRecord GetSite(out Site site);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/SetSite", ReplyAction="http://tempuri.org/IConfigurationLoggingService/SetSiteResponse")]
        ReturnRecord SetSite(string locale, string state, System.Nullable<System.Guid> highLevelOperationUid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/StartLoggingAndAuthorizeLogDeletion", ReplyAction="http://tempuri.org/IConfigurationLoggingService/StartLoggingAndAuthorizeLogDeletionResponse")]
        ReturnRecord StartLoggingAndAuthorizeLogDeletion(out string connectionString, out LowLevelOperation lowLevelOperation, System.Collections.Generic.Dictionary<string, string> parameters, string loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/StopLoggingLogDeletion", ReplyAction="http://tempuri.org/IConfigurationLoggingService/StopLoggingLogDeletionResponse")]
        ReturnRecord StopLoggingLogDeletion(string lowLevelOperationId, bool succeeded);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/StartHighLevelOperation", ReplyAction="http://tempuri.org/IConfigurationLoggingService/StartHighLevelOperationResponse")]
        ReturnRecord StartHighLevelOperation(out HighLevelOperation highLevelOperation, string text, string source, System.Nullable<System.DateTime> startTime, System.Collections.Generic.Dictionary<string, string> parameters, System.Nullable<OperationType> operationType, string[] targetTypes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/StopHighLevelOperation", ReplyAction="http://tempuri.org/IConfigurationLoggingService/StopHighLevelOperationResponse")]
        ReturnRecord StopHighLevelOperation(string highLevelOperationUid, System.DateTime stopTime, bool isSuccessful);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/GetOperationDetails", ReplyAction="http://tempuri.org/IConfigurationLoggingService/GetOperationDetailsResponse")]
        ReturnRecord GetOperationDetails(out OperationDetail[] operationDetails, string lowLevelOperationUid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/SetLogSiteMetadata", ReplyAction="http://tempuri.org/IConfigurationLoggingService/SetLogSiteMetadataResponse")]
        ReturnRecord SetLogSiteMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/RemoveLogSiteMetadata", ReplyAction="http://tempuri.org/IConfigurationLoggingService/RemoveLogSiteMetadataResponse")]
        ReturnRecord RemoveLogSiteMetadata(System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.ConfigurationLogging.Sdk.IPublishTypes")]
    public interface IPublishTypes {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishReturnCode", ReplyAction="http://tempuri.org/IPublishTypes/PublishReturnCodeResponse")]
        ReturnCode PublishReturnCode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishScriptTypes", ReplyAction="http://tempuri.org/IPublishTypes/PublishScriptTypesResponse")]
        ScriptTypes PublishScriptTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishService", ReplyAction="http://tempuri.org/IPublishTypes/PublishServiceResponse")]
        ConfigurationLoggingStatus PublishService();
    }
}
