namespace Obrotro.Host.Sdk
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HostStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public enum HostStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoNotUse = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectsNotFound = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitObjectNotFound = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionObjectNotFound = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionMetadataObjectNotFound = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitMetadataObjectNotFound = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateObjectExists = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitDuplicateObjectExists = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionDuplicateObjectExists = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitStorageDuplicateObjectExists = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitPersonalvDiskStorageDuplicateObjectExists = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionAddressDuplicateObjectExists = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitMetadataDuplicateObjectExists = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionMetadataDuplicateObjectExists = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectToUpdateDoesNotExist = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitObjectToUpdateDoesNotExist = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionObjectToUpdateDoesNotExist = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitMetadataObjectToUpdateDoesNotExist = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionMetadataObjectToUpdateDoesNotExist = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectToDeleteDoesNotExist = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitObjectToDeleteDoesNotExist = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitStorageObjectToDeleteDoesNotExist = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitPersonalvDiskStorageObjectToDeleteDoesNotExist = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionObjectToDeleteDoesNotExist = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionAddressObjectToDeleteDoesNotExist = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitMetadataObjectToDeleteDoesNotExist = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionMetadataObjectToDeleteDoesNotExist = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ForeignKeyObjectDoesNotExist = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitForeignKeyObjectDoesNotExist = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitMetadataForeignKeyObjectDoesNotExist = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionMetadataForeignKeyObjectDoesNotExist = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitStorageForeignKeyObjectDoesNotExist = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitPersonalvDiskStorageForeignKeyObjectDoesNotExist = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionAddressForeignKeyObjectDoesNotExist = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConstraintViolated = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitRootPathInvalid = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitNetworkPathInvalid = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitStoragePathInvalid = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorForConnectionTypeNotFound = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectToDeleteIsInUse = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionObjectToDeleteIsInUse = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateNameExists = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionDuplicateNameExists = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitDuplicateNameExists = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InputPathInvalid = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InputNameInvalid = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidParameterCredentialSet = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidParameterSet = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MandatoryParameterSetMissing = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomHypervisorConnectionInvalidParameterSet = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InputConnectionsPathInvalid = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionNotXenServer = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InputHostingUnitsPathInvalid = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectionAddressInvalid = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectionNameOrUidInvalid = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidHypervisorItemPath = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidHypervisorItem = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateChildObjectExists = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitDuplicateChildObjectExists = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionDuplicateChildObjectExists = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionForHostingUnitUnsupported = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MetadataContainerUndefined = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InputHypervisorItemPathInvalid = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OperationProcessing = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SnapshotNameAlreadyInUse = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToCreateSnapshot = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToRetrieveConnectionPassword = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateChildObjectFailed = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionUpdateChildObjectFailed = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorNotContactable = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorAddressInvalidFormat = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LocalStorageRequestedWhenNotAvailable = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonalvDiskStorageFeatureNotSupported = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LocalStorageCachingFeatureNotSupported = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetStorageNotSupported = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorPermissionDenied = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorConnectionForHostingUnitIsVirtual = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidPath = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorInMaintenanceMode = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SCVMMConsoleNotInstalled = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NameResolutionFailure = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InfrastructureConnectionTimeout = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectionInvalidCredentials = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectionNotVCenter = 84,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectionIsNotCloud = 85,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VCenterConnectionSslFailure = 86,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VCenterHttpsConnectionRequiredForEndpoint = 87,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitDuplicateChildStorageObjectExists = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitDuplicateChildNetworkObjectExists = 89,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContract(ConfigurationName="Obrotro.Host.Sdk.IPublishTypes")]
    public interface IPublishTypes
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishScopedObject", ReplyAction="http://tempuri.org/IPublishTypes/PublishScopedObjectResponse")]
        ScopedObject PublishScopedObject();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishReturnCode", ReplyAction="http://tempuri.org/IPublishTypes/PublishReturnCodeResponse")]
        ReturnCode PublishReturnCode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishScriptTypes", ReplyAction="http://tempuri.org/IPublishTypes/PublishScriptTypesResponse")]
        ScriptTypes PublishScriptTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishService", ReplyAction="http://tempuri.org/IPublishTypes/PublishServiceResponse")]
        Service PublishService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishStatus", ReplyAction="http://tempuri.org/IPublishTypes/PublishStatusResponse")]
        HostStatus PublishStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishHostingUnit", ReplyAction="http://tempuri.org/IPublishTypes/PublishHostingUnitResponse")]
        HostingUnit PublishHostingUnit();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishHypervisorPlugin", ReplyAction="http://tempuri.org/IPublishTypes/PublishHypervisorPluginResponse")]
        HypervisorPlugin PublishHypervisorPlugin();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishHypervisorObject", ReplyAction="http://tempuri.org/IPublishTypes/PublishHypervisorObjectResponse")]
        HypervisorObject PublishHypervisorObject();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishHypervisorConnection", ReplyAction="http://tempuri.org/IPublishTypes/PublishHypervisorConnectionResponse")]
        HypervisorConnection PublishHypervisorConnection();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishHypervisorVMObject", ReplyAction="http://tempuri.org/IPublishTypes/PublishHypervisorVMObjectResponse")]
        HypervisorVMObject PublishHypervisorVMObject();
    }
}
