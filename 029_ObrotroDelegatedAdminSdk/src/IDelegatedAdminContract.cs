using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Obrotro.DelegatedAdmin.Sdk
{
    /// <summary>
    /// Defines the operations provided by the Delegated Administration service.
    /// </summary>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName = "Obrotro.DelegatedAdmin.Sdk.IDelegatedAdminContract")]
    public interface IDelegatedAdminContract
    {

        /// <summary>
        /// Returns the SQL DDL needed to change the DBVersion to the target version.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScript", ReplyAction = "http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScriptResponse")]
        ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, Version targetVersion, string dataStore);

        /// <summary>
        /// Returns the possible database versions to change to.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDataStoreSdk/GetPossibleDBVersions", ReplyAction = "http://tempuri.org/IDataStoreSdk/GetPossibleDBVersionsResponse")]
        ReturnRecord GetPossibleDBVersions(out Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore);

        /// <summary>
        /// Returns the the schema needed to create brand new instances of databases. If a databaseName is specified then
        /// this method will return a single instance of a single database schema to create that database. Otherwise, this
        /// method will return DDL for all of the schema registered - some of these will be applicable only to certain
        /// installations or features in use. Script types utilized are Unknown means script type not recognized or data not
        /// available for the type requested. Rebuild means the entire database schema. Upgrade means the database upgrade
        /// scripts. UpgradeStep1 means the first set of upgrade scripts. UpgradeStep2 means the second set of upgrade scripts.
        /// UpgradeStep3 means the third set of upgrade scripts. ReuseCheck means the script to test a database to confirm it
        /// is in a format that is reusable. Undo means the undo of the features of Upgrade.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDataStoreSdk/GetSchemas", ReplyAction = "http://tempuri.org/IDataStoreSdk/GetSchemasResponse")]
        ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore);

        /// <summary>
        /// Returns the database connection string for the DataStore database. Passing in the name of a real DataStore (use
        /// the dataStores operation to determine what dataStores exist) will retrieve the configuration of that datastore
        /// instead of the default.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDataStoreSdk/GetDBConnection", ReplyAction = "http://tempuri.org/IDataStoreSdk/GetDBConnectionResponse")]
        ReturnRecord GetDBConnection(out string connectionString, string dataStore);

        /// <summary>
        /// Sets the database connection string for the DataStore database. Passing in the name of a real DataStore (use the
        /// dataStores operation to determine what dataStores exist) will set the configuration of that datastore instead of
        /// the default.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDataStoreSdk/SetDBConnection", ReplyAction = "http://tempuri.org/IDataStoreSdk/SetDBConnectionResponse")]
        ReturnRecord SetDBConnection(out ServiceStatus status, out Dictionary<string, string> errorData, string connectionString, string dataStore, Nullable<Guid> loggingId);

        /// <summary>
        /// Deterimines if a connection string will provide access to a valid database. Passing in the name of a dataStore
        /// (use the dataStores operation to determine what DataStores exist) will test the connection to that DataStore
        /// instead of the default DataStore.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDataStoreSdk/TestDBConnection", ReplyAction = "http://tempuri.org/IDataStoreSdk/TestDBConnectionResponse")]
        ReturnRecord TestDBConnection(out ServiceStatus status, out Dictionary<string, string> errorData, string connectionString, string dataStore);

        /// <summary>
        /// Returns the capabilities the new service instance (either a new feature or an instance of a service on a new VDA)
        /// requires. The result will be a string array. String array elements are: UseInstance -> Instances of the product
        /// using instance tables for non-shared data (for example, ProductInstanceData) and NonInstance -> Instance tables are
        /// not used for non-shared data (for example, ProductInstanceData is not used). The element UseInstance or NonInstance
        /// are mutally exclusive.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDataStoreSdk/GetServiceAddedCapability", ReplyAction = "http://tempuri.org/IDataStoreSdk/GetServiceAddedCapabilityResponse")]
        ReturnRecord GetServiceAddedCapability(out string[] capabilities);

        /// <summary>
        /// Returns the records produced by the named operation, optionally restricted to a property list, skipping a number
        /// of records, limited to a maximum result count and reporting the total number of available records.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/ICommonGetSdk/CommonGet", ReplyAction = "http://tempuri.org/ICommonGetSdk/CommonGetResponse")]
        [ServiceKnownTypeAttribute(typeof(Role))]
        [ServiceKnownTypeAttribute(typeof(Administrator))]
        [ServiceKnownTypeAttribute(typeof(Scope))]
        [ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [ServiceKnownTypeAttribute(typeof(Right))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [ServiceKnownTypeAttribute(typeof(Service))]
        [ServiceKnownTypeAttribute(typeof(Permission))]
        [ServiceKnownTypeAttribute(typeof(Guid[]))]
        [ServiceKnownTypeAttribute(typeof(Version[]))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, object>))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, string>))]
        [ServiceKnownTypeAttribute(typeof(Version))]
        [ServiceKnownTypeAttribute(typeof(Metadata))]
        [ServiceKnownTypeAttribute(typeof(object[]))]
        [ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [ServiceKnownTypeAttribute(typeof(ServiceState))]
        [ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [ServiceKnownTypeAttribute(typeof(Right[]))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [ServiceKnownTypeAttribute(typeof(string[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [ServiceKnownTypeAttribute(typeof(Role[]))]
        [ServiceKnownTypeAttribute(typeof(Scope[]))]
        [ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference))]
        ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount);

        /// <summary>
        /// Retrieves the status of the service. This is a read only operation and does not depend on the Delegated Administration service being enabled.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IManagementSdk/GetServiceStatus", ReplyAction = "http://tempuri.org/IManagementSdk/GetServiceStatusResponse")]
        ReturnRecord GetServiceStatus(out ServiceStatus status, out Dictionary<string, string> errorData);

        /// <summary>
        /// Adds or updates the metadata values specified for the objectIds provided. If the metadata entry already exists then it will be
        /// updated with the provided name and value. If a new metadata entry needs to be created the the metadata entry will be added for
        /// the objectIds provided with the provided metadata name and value. The default/empty string behavior is allowUpdate = true
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IManagementSdk/SetServiceMetadata", ReplyAction = "http://tempuri.org/IManagementSdk/SetServiceMetadataResponse")]
        ReturnRecord SetServiceMetadata(out Dictionary<string, string> results, Guid[] objectIds, string objectName, Dictionary<string, string> properties, bool allowUpdate, Nullable<Guid> loggingId);

        /// <summary>
        /// Removes the metadata entry for objectIds and metadataName provided. If the metadata name is not specified, all metadata
        /// entries for the input objectIds will be removed.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IManagementSdk/RemoveServiceMetadata", ReplyAction = "http://tempuri.org/IManagementSdk/RemoveServiceMetadataResponse")]
        ReturnRecord RemoveServiceMetadata(Guid[] objectIds, string objectName, Dictionary<string, string> properties, Nullable<Guid> loggingId);

        /// <summary>
        /// Resets the membership of the service group to the service instances provided.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembership", ReplyAction = "http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembershipResponse")]
        ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configInterServiceInstance, Nullable<Guid> loggingId);

        /// <summary>
        /// Returns all services that are a member of the service group.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IRegistrationSdk/GetServiceInstances", ReplyAction = "http://tempuri.org/IRegistrationSdk/GetServiceInstancesResponse")]
        ReturnRecord GetServiceInstances(out ServiceInstance[] serviceInstances);

        /// <summary>
        /// Returns the administration revision number. This value is not related to the Delegated Administration Revision value.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/GetAdminRevision", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/GetAdminRevisionResponse")]
        ReturnRecord GetAdminRevision(out int revision);

        /// <summary>
        /// Adds administration rights to a specific administrator. Rights represent the combination of an administrative role
        /// and a scope. The administrator will be able to perform the role within the specific scope. If rights already exist
        /// for the administrator then those rights will not be impacted. If the specific rights already exist then the request
        /// is ignored. If the rights list provided contains multiple instances of the same right then additional instances of
        /// the right are ignored. If the specified right would result in redundant rights for an administrator the redundant
        /// rights are not created. This operation does not test that the administrator has registered with the Delegated
        /// Administration service.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/AddRight", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/AddRightResponse")]
        ReturnRecord AddRight(Right[] rights, string adminName, Nullable<Guid> loggingId);

        /// <summary>
        /// Removes access rights from a specific administrator. The right removed is the specified combination of an
        /// administrative role and a scope. If the rights do not exist for the administrator or are assigned to the
        /// administrator through a group membership or both within the same service then the request is ignored. If the
        /// specified rights already exist they are removed. If the rights list provided contains multiple instances of the same
        /// right then additional instances of the right indicated in the operation are ignored. This operation does not test
        /// that the administrator has registered with the Delegated Administration service.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/RemoveRight", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/RemoveRightResponse")]
        ReturnRecord RemoveRight(Right[] rights, string adminName, Nullable<Guid> loggingId);

        /// <summary>
        /// Returns the effective rights of the current administrator.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/GetAdminEffectiveRight", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/GetAdminEffectiveRightResponse")]
        ReturnRecord GetAdminEffectiveRight(out Right[] rights);

        /// <summary>
        /// Returns the scope references effective for the current administrator. A string that represents the type of
        /// operation being performed is specified by the operation parameter. For instance the usual operation is to pass in
        /// "Read" to see scopes in which a user can view administrators.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/TestAdminAccess", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/TestAdminAccessResponse")]
        ReturnRecord TestAdminAccess(out ScopeReference[] scopes, string operation);

        /// <summary>
        /// Imports a role configurations in CSV format. This will overwrite any custom role configurations currently defined.
        /// If a built-in role configuration needs modification first export the role configuration, make the changes, then
        /// import the role configuration.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/ImportRoleConfiguration", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/ImportRoleConfigurationResponse")]
        ReturnRecord ImportRoleConfiguration(string content, bool force, Nullable<Guid> loggingId);

        /// <summary>
        /// Adds the specified permission to a custom role. Permissions can only be added to custom defined roles Permissions
        /// cannot be added to a built-in roles.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/AddPermission", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/AddPermissionResponse")]
        ReturnRecord AddPermission(string[] permissions, string role, Nullable<Guid> loggingId);

        /// <summary>
        /// Removes the specified permission from a custom role. Permissions cannot be removed from built-in roles.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/RemovePermission", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/RemovePermissionResponse")]
        ReturnRecord RemovePermission(string[] permissions, string role, Nullable<Guid> loggingId);

        /// <summary>
        /// Adds or updates the metadata values specified for the objectIds provided. If the metadata entry already exists then
        /// it will be updated with the provided name and value. If a new metadata entry needs to be created the the metadata
        /// entry will be added for the objectIds provided with the provided metadata name and value. The objectIds property is
        /// string array containing administrator SIDs therefore the use of the predefined variable $all to specify all
        /// administrator SIDs is permitted. The default/empty string behavior is allowUpdate = true. This version of the
        /// operation handles an older format for the input and output parameter objectIds.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/SetAdminAdministratorMetadata", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/SetAdminAdministratorMetadataResponse")]
        ReturnRecord SetAdminAdministratorMetadata(out Dictionary<string, string> results, string[] objectIds, string objectName, Dictionary<string, string> properties, bool allowUpdate, Nullable<Guid> loggingId);

        /// <summary>
        /// Removes the metadata entry for objectIds and metadataName provided. If the metadata name is not specified, all
        /// metadata entries for the input objectIds will be removed. The objectIds property is string array containing
        /// administrator SIDs therefore the use of $all to specify all administrator SIDs is permitted. This version of the
        /// operation handles an older format for the input and output parameter objectIds.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/RemoveAdminAdministratorMetadata", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/RemoveAdminAdministratorMetadataResponse")]
        ReturnRecord RemoveAdminAdministratorMetadata(string[] objectIds, string objectName, Dictionary<string, string> properties, Nullable<Guid> loggingId);

        /// <summary>
        /// Adds or updates the metadata values specified for the objectIds provided. If the metadata entry already exists then
        /// it will be updated with the provided name and value. If a new metadata entry needs to be created the the metadata
        /// entry will be added for the objectIds provided with the provided metadata name and value. The default/empty string
        /// behavior is allowUpdate = true.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/SetAdminRoleMetadata", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/SetAdminRoleMetadataResponse")]
        ReturnRecord SetAdminRoleMetadata(out Dictionary<string, string> results, Guid[] objectIds, string objectName, Dictionary<string, string> properties, bool allowUpdate, Nullable<Guid> loggingId);

        /// <summary>
        /// Removes the metadata entry for objectIds and metadataName provided. If the metadata name is not specified, all
        /// metadata entries for the input objectIds will be removed.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/RemoveAdminRoleMetadata", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/RemoveAdminRoleMetadataResponse")]
        ReturnRecord RemoveAdminRoleMetadata(Guid[] objectIds, string objectName, Dictionary<string, string> properties, Nullable<Guid> loggingId);

        /// <summary>
        /// Adds or updates the metadata values specified for the objectIds provided. If the metadata entry already exists then
        /// it will be updated with the provided name and value. If a new metadata entry needs to be created the the metadata
        /// entry will be added for the objectIds provided with the provided metadata name and value. The default/empty string
        /// behavior is allowUpdate = true.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/SetAdminScopeMetadata", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/SetAdminScopeMetadataResponse")]
        ReturnRecord SetAdminScopeMetadata(out Dictionary<string, string> results, Guid[] objectIds, string objectName, Dictionary<string, string> properties, bool allowUpdate, Nullable<Guid> loggingId);

        /// <summary>
        /// Removes the metadata entry for objectIds and metadataName provided. If the metadata name is not specified, all
        /// metadata entries for the input objectIds will be removed.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/RemoveAdminScopeMetadata", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/RemoveAdminScopeMetadataResponse")]
        ReturnRecord RemoveAdminScopeMetadata(Guid[] objectIds, string objectName, Dictionary<string, string> properties, Nullable<Guid> loggingId);

        /// <summary>
        /// Updates administrator instance properties of the referenced administrators with the values provided. When passThru
        /// is set the updated administrators are returned.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/SetAdminAdministrator", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/SetAdminAdministratorResponse")]
        [ServiceKnownTypeAttribute(typeof(Role))]
        [ServiceKnownTypeAttribute(typeof(Administrator))]
        [ServiceKnownTypeAttribute(typeof(Scope))]
        [ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [ServiceKnownTypeAttribute(typeof(Right))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [ServiceKnownTypeAttribute(typeof(Service))]
        [ServiceKnownTypeAttribute(typeof(Permission))]
        [ServiceKnownTypeAttribute(typeof(Guid[]))]
        [ServiceKnownTypeAttribute(typeof(Version[]))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, object>))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, string>))]
        [ServiceKnownTypeAttribute(typeof(Version))]
        [ServiceKnownTypeAttribute(typeof(Metadata))]
        [ServiceKnownTypeAttribute(typeof(object[]))]
        [ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [ServiceKnownTypeAttribute(typeof(ServiceState))]
        [ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [ServiceKnownTypeAttribute(typeof(Right[]))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [ServiceKnownTypeAttribute(typeof(string[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [ServiceKnownTypeAttribute(typeof(Role[]))]
        [ServiceKnownTypeAttribute(typeof(Scope[]))]
        [ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference))]
        ReturnRecord SetAdminAdministrator(out Administrator[] newObjects, SdkObjectReference[] objects, Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, Nullable<Guid> loggingId);

        /// <summary>
        /// Creates a new instance of a Administrator Configuration. This operation behaves the same as the corresponding SetOperation with the passThru parameter be set to TRUE.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/NewAdminAdministrator", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/NewAdminAdministratorResponse")]
        [ServiceKnownTypeAttribute(typeof(Role))]
        [ServiceKnownTypeAttribute(typeof(Administrator))]
        [ServiceKnownTypeAttribute(typeof(Scope))]
        [ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [ServiceKnownTypeAttribute(typeof(Right))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [ServiceKnownTypeAttribute(typeof(Service))]
        [ServiceKnownTypeAttribute(typeof(Permission))]
        [ServiceKnownTypeAttribute(typeof(Guid[]))]
        [ServiceKnownTypeAttribute(typeof(Version[]))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, object>))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, string>))]
        [ServiceKnownTypeAttribute(typeof(Version))]
        [ServiceKnownTypeAttribute(typeof(Metadata))]
        [ServiceKnownTypeAttribute(typeof(object[]))]
        [ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [ServiceKnownTypeAttribute(typeof(ServiceState))]
        [ServiceKnownTypeAttribute(typeof(Right[]))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [ServiceKnownTypeAttribute(typeof(string[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [ServiceKnownTypeAttribute(typeof(Role[]))]
        [ServiceKnownTypeAttribute(typeof(Scope[]))]
        [ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference))]
        ReturnRecord NewAdminAdministrator(out Administrator newObject, Dictionary<string, object> values, object notUsedJustPassNull, Nullable<Guid> loggingId);

        /// <summary>
        /// Removes an instance from the Administrator collection based upon objects ids provided. The object ids provided must
        /// uniquely identify an existing Administrator object.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/RemoveAdminAdministrator", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/RemoveAdminAdministratorResponse")]
        ReturnRecord RemoveAdminAdministrator(SdkObjectReference[] objects, Nullable<Guid> loggingId);

        /// <summary>
        /// Updates role instance properties of the referenced roles with the values provided. When passThru is set the
        /// updated roles are returned.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/SetAdminRole", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/SetAdminRoleResponse")]
        [ServiceKnownTypeAttribute(typeof(Role))]
        [ServiceKnownTypeAttribute(typeof(Administrator))]
        [ServiceKnownTypeAttribute(typeof(Scope))]
        [ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [ServiceKnownTypeAttribute(typeof(Right))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [ServiceKnownTypeAttribute(typeof(Service))]
        [ServiceKnownTypeAttribute(typeof(Permission))]
        [ServiceKnownTypeAttribute(typeof(Guid[]))]
        [ServiceKnownTypeAttribute(typeof(Version[]))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, object>))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, string>))]
        [ServiceKnownTypeAttribute(typeof(Version))]
        [ServiceKnownTypeAttribute(typeof(Metadata))]
        [ServiceKnownTypeAttribute(typeof(object[]))]
        [ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [ServiceKnownTypeAttribute(typeof(ServiceState))]
        [ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [ServiceKnownTypeAttribute(typeof(Right[]))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [ServiceKnownTypeAttribute(typeof(string[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [ServiceKnownTypeAttribute(typeof(Role[]))]
        [ServiceKnownTypeAttribute(typeof(Scope[]))]
        [ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference))]
        ReturnRecord SetAdminRole(out Role[] newObjects, SdkObjectReference[] objects, Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, Nullable<Guid> loggingId);

        /// <summary>
        /// Creates a new instance of a role. This operation behaves the same as the corresponding SetOperation with the
        /// passThru parameter be set to TRUE.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/NewAdminRole", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/NewAdminRoleResponse")]
        [ServiceKnownTypeAttribute(typeof(Role))]
        [ServiceKnownTypeAttribute(typeof(Administrator))]
        [ServiceKnownTypeAttribute(typeof(Scope))]
        [ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [ServiceKnownTypeAttribute(typeof(Right))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [ServiceKnownTypeAttribute(typeof(Service))]
        [ServiceKnownTypeAttribute(typeof(Permission))]
        [ServiceKnownTypeAttribute(typeof(Guid[]))]
        [ServiceKnownTypeAttribute(typeof(Version[]))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, object>))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, string>))]
        [ServiceKnownTypeAttribute(typeof(Version))]
        [ServiceKnownTypeAttribute(typeof(Metadata))]
        [ServiceKnownTypeAttribute(typeof(object[]))]
        [ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [ServiceKnownTypeAttribute(typeof(ServiceState))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [ServiceKnownTypeAttribute(typeof(string[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [ServiceKnownTypeAttribute(typeof(Right[]))]
        [ServiceKnownTypeAttribute(typeof(Role[]))]
        [ServiceKnownTypeAttribute(typeof(Scope[]))]
        [ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference))]
        ReturnRecord NewAdminRole(out Role newObject, Dictionary<string, object> values, object notUsedJustPassNull, Nullable<Guid> loggingId);

        /// <summary>
        /// Removes an instance from the Role collection based upon objects ids provided. The object ids provided must uniquely
        /// identify an existing Role object.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/RemoveAdminRole", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/RemoveAdminRoleResponse")]
        ReturnRecord RemoveAdminRole(SdkObjectReference[] objects, Nullable<Guid> loggingId);

        /// <summary>
        /// Updates scope instance properties of the referenced scopes with the values provided. When passThru is set the
        /// updated scopes are returned.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/SetAdminScope", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/SetAdminScopeResponse")]
        [ServiceKnownTypeAttribute(typeof(Role))]
        [ServiceKnownTypeAttribute(typeof(Administrator))]
        [ServiceKnownTypeAttribute(typeof(Scope))]
        [ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [ServiceKnownTypeAttribute(typeof(Right))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [ServiceKnownTypeAttribute(typeof(Service))]
        [ServiceKnownTypeAttribute(typeof(Permission))]
        [ServiceKnownTypeAttribute(typeof(Guid[]))]
        [ServiceKnownTypeAttribute(typeof(Version[]))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, object>))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, string>))]
        [ServiceKnownTypeAttribute(typeof(Version))]
        [ServiceKnownTypeAttribute(typeof(Metadata))]
        [ServiceKnownTypeAttribute(typeof(object[]))]
        [ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [ServiceKnownTypeAttribute(typeof(ServiceState))]
        [ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [ServiceKnownTypeAttribute(typeof(Right[]))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [ServiceKnownTypeAttribute(typeof(string[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [ServiceKnownTypeAttribute(typeof(Role[]))]
        [ServiceKnownTypeAttribute(typeof(Scope[]))]
        [ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference))]
        ReturnRecord SetAdminScope(out Scope[] newObjects, SdkObjectReference[] objects, Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, Nullable<Guid> loggingId);

        /// <summary>
        /// Creates a new instance of a scope. This operation behaves the same as the corresponding SetOperation with the passThru parameter be set to TRUE.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/NewAdminScope", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/NewAdminScopeResponse")]
        [ServiceKnownTypeAttribute(typeof(Role))]
        [ServiceKnownTypeAttribute(typeof(Administrator))]
        [ServiceKnownTypeAttribute(typeof(Scope))]
        [ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [ServiceKnownTypeAttribute(typeof(Right))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [ServiceKnownTypeAttribute(typeof(Service))]
        [ServiceKnownTypeAttribute(typeof(Permission))]
        [ServiceKnownTypeAttribute(typeof(Guid[]))]
        [ServiceKnownTypeAttribute(typeof(Version[]))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, object>))]
        [ServiceKnownTypeAttribute(typeof(Dictionary<string, string>))]
        [ServiceKnownTypeAttribute(typeof(Version))]
        [ServiceKnownTypeAttribute(typeof(Metadata))]
        [ServiceKnownTypeAttribute(typeof(object[]))]
        [ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [ServiceKnownTypeAttribute(typeof(ServiceState))]
        [ServiceKnownTypeAttribute(typeof(Right[]))]
        [ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [ServiceKnownTypeAttribute(typeof(string[]))]
        [ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [ServiceKnownTypeAttribute(typeof(Role[]))]
        [ServiceKnownTypeAttribute(typeof(Scope[]))]
        [ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [ServiceKnownTypeAttribute(typeof(ScopeReference))]
        ReturnRecord NewAdminScope(out Scope newObject, Dictionary<string, object> values, object notUsedJustPassNull, Nullable<Guid> loggingId);

        /// <summary>
        /// Removes an instance from the Scope collection based upon objects ids provided. The object ids provided must uniquely
        /// identify an existing Scope object.
        /// </summary>
        [OperationContractAttribute(Action = "http://tempuri.org/IDelegatedAdminContract/RemoveAdminScope", ReplyAction = "http://tempuri.org/IDelegatedAdminContract/RemoveAdminScopeResponse")]
        ReturnRecord RemoveAdminScope(SdkObjectReference[] objects, Nullable<Guid> loggingId);
    }
}
