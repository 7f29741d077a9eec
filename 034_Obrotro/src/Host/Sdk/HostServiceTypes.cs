namespace Obrotro.Host.Sdk
{
    using System;
    
    
    /// <summary>
    /// The data type for an object being operated on.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="NodeType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum NodeType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Vm = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Machine = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Snapshot = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Network = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Storage = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cluster = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostGroup = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Host = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FolderAtRoot = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Datacenter = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatacenterFolder = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResourcePool = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Folder = 12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ComputeResource = 13,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 14,
    }
    
    /// <summary>
    /// The status used to report the result of a command requested on the host
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ReturnCode", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ReturnCode : int
    {
        /// <summary>
        /// Indicates that the requested command was carried out correctly
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,

        /// <summary>
        /// Indicates that no configuring was done, because the command was 
        /// called with the same parameters used originally when the host 
        /// was configured.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoOp = 1,

        /// <summary>
        /// Indicates that an unhandled operating system level exception was
        /// thrown during a request.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExceptionThrown = 2,

        /// <summary>
        /// Indicates that an attempt was made to configure the host with an 
        /// invalid ServiceInstancePort value (valid value is between 1 to 
        /// 65535). This happens when client tries to configure the host 
        /// with ServiceInstancePort = 0.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidPortNumber = 3,

        /// <summary>
        /// Indicates that an attempt was made to configure the host with an 
        /// invalid Administrator Port, because the AdministratorPort 
        /// passed when configuring site is equal to ServiceInstancePort 
        /// passed while configuring host.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidAdminServer = 4,

        /// <summary>
        /// Indicates that attempt to configure the host failed as the 
        /// database is not configured on the computer where service is installed.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoDBConnections = 5,

        /// <summary>
        /// Indicates that there was a database error.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatabaseError = 6,

        /// <summary>
        /// Indicates that the requested operations in the DataStore failed.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataStoreException = 7,

        /// <summary>
        /// Indicates that the corresponding database is not configured.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatabaseNotConfigured = 8,

        /// <summary>
        /// Indicates that the DataStore could not obtain site and schema versions.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GetSchemasFailed = 9,

        /// <summary>
        /// Indicates that the DataStore could not connect as the database connection string is invalid.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConnectionString = 10,

        /// <summary>
        /// Indicates that attempt was made to configure the host when a different database is already configured.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatabaseConnectionDetailsAlreadyConfigured = 11,

        /// <summary>
        /// Indicates that the operation failed as it could not find the corresponding workflow.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidWorkflow = 12,

        /// <summary>
        /// Indicates that the corresponding job status is not correct.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidWorkflowState = 13,

        /// <summary>
        /// Indicates that there is no suitable service instance available.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoSuitableServiceInstance = 14,

        /// <summary>
        /// Obsolete return code.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncompatibleServiceGroupUid = 15,

        /// <summary>
        /// Indicates that the specified boolean values for purgeable and asynchronous operation are incompatible.  They cannot be both true.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidPurgeAndAsynchronous = 16,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobPurgeFailed = 17,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidWorkflowHost = 18,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OperationCanceled = 19,

        /// <summary>
        /// Indicates that some objects in a request were not recognized in the data store.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownObject = 20,

        /// <summary>
        /// Indicates some of the information is not available.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartialData = 21,

        /// <summary>
        /// Indicates resolution on Active Directory accounts failed.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActiveDirectoryAccountResolutionFailed = 22,

        /// <summary>
        /// Indicates the database cannot be queried. 
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CouldNotQueryDatabase = 23,

        /// <summary>
        /// Indicates a communication error. Some are expected during a 
        /// normal operation.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationError = 24,

        /// <summary>
        /// Indicates an invalid combination of parameters passed to a controller.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidParameterCombination = 25,

        /// <summary>
        /// Indicates an invalid filter is passed to a controller.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidFilter = 26,

        /// <summary>
        /// Indicates denial of permission to perform an operation.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PermissionDenied = 27,

        /// <summary>
        /// Indicates that an authorization error occurred.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuthorizationError = 28,

        /// <summary>
        /// Indicates that a  scope was referred to which does not exist in the site configuration.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScopeNotFound = 29,

        /// <summary>
        /// Indicates that there was a problem with the configuration logging.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigurationLoggingError = 30,

        /// <summary>
        /// Indicates that the same unique object was referred to more than once.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateObject = 31,

        /// <summary>
        /// Indicates that the name of the data store specified does not exist.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownDataStore = 32,

        /// <summary>
        /// Indicates that an object which was referenced does not exist. 
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectNotFound = 33,

        /// <summary>
        /// Indicates the Name service Lookup failed. Occurs when resolving 
        /// the Administration service DNS name
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ControllerNameLookupFailed = 34,

        /// <summary>
        /// Indicates that part of the data needed to complete the request may not be present. 
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartialDataDetail = 35,

        /// <summary>
        /// This value is obsolete and is no longer returned as we now do not fail listing broken objects. Instead we return entities that do not have "partial data" as indicated by 
        /// IOptionalDetail.DetailUnavailable.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartialDataReturned = 36,

        /// <summary>
        /// Used by Categorizer for ranges.  Do not use!
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LargestReturnCode = 37,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ScriptTypes", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ScriptTypes : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Database = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullDatabase = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Instance = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Login = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Evict = 8,
    }
    
    /// <summary>
    /// The state of the administrator (or other) service.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ServiceState : int {
        
        /// <summary>
        /// Something is wrong - the service is not in a normal state.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = -1,
        
        /// <summary>
        /// The service is not running.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 0,
        
        /// <summary>
        /// The service is in normal processing mode.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        On = 1,
        
        /// <summary>
        /// Service is in normal processing mode, and performing operations.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 2,
    }
    
    /// <summary>
    /// Describes the status and configuration state of a service instance.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.Utilities.Service")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ServiceStatus : int {
        
        /// <summary>
        /// The service is not running.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stopped = 0,
        
        /// <summary>
        /// Database has not been configured
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBUnconfigured = 1,
        
        /// <summary>
        /// Failed to access configured database
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBRejectedConnection = 2,
        
        /// <summary>
        /// Specified database is not a valid FMA database
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConfigured = 3,
        
        /// <summary>
        /// DB not found on this server
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBNotFound = 4,
        
        /// <summary>
        /// DB doesn't have one or more optional features
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBMissingOptionalFeature = 5,
        
        /// <summary>
        /// DB doesn't have one or more mandatory features
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBMissingMandatoryFeature = 6,
        
        /// <summary>
        /// DB version is newer than the service implements
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBNewerVersionThanService = 7,
        
        /// <summary>
        /// DB version is older than the service implements
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBOlderVersionThanService = 8,
        
        /// <summary>
        /// DB version is currently being changed and we should retry
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBVersionChangeInProgress = 9,
        
        /// <summary>
        /// The service is in normal OK processing mode.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 10,
        
        /// <summary>
        /// Service waiting for condition that indicates failure
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PendingFailure = 11,
        
        /// <summary>
        /// Service is not in a working state and cannot continue
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 12,
        
        /// <summary>
        /// Unable to determine any status.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 13,
        
        /// <summary>
        /// The service is not associated with this site.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceNotInSiteDB = 14,
        
        /// <summary>
        /// The service can't use the database configured in the site because
        /// the connection string is invalid.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConnectionString = 15,
    }
}
