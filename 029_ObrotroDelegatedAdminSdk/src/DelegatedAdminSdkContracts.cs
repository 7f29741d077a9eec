namespace Obrotro.DelegatedAdmin.Sdk {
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
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.DelegatedAdmin.Sdk.IPublishTypes")]
    public interface IPublishTypes {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishReturnCode", ReplyAction="http://tempuri.org/IPublishTypes/PublishReturnCodeResponse")]
        ReturnCode PublishReturnCode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishScriptTypes", ReplyAction="http://tempuri.org/IPublishTypes/PublishScriptTypesResponse")]
        ScriptTypes PublishScriptTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishService", ReplyAction="http://tempuri.org/IPublishTypes/PublishServiceResponse")]
        Service PublishService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishStatus", ReplyAction="http://tempuri.org/IPublishTypes/PublishStatusResponse")]
        DelegatedAdminStatus PublishStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishValidationSizes", ReplyAction="http://tempuri.org/IPublishTypes/PublishValidationSizesResponse")]
        SdkTypeSize PublishValidationSizes();
    }
    
    /// <summary>
    /// The field sizes the service validates against; published to clients only as a known type.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SdkTypeSize", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.DelegatedAdmin.DataModel")]
    public enum SdkTypeSize {
    }
    
    /// <summary>
    /// An object that can name itself to the service by name or by unique id.
    /// </summary>
    internal interface IReferenceableSdkObject {
        SdkObjectReference GenerateSdkObjectReference();
    }
}
