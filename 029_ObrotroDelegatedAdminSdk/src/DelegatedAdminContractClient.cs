namespace Obrotro.DelegatedAdmin.Sdk {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DelegatedAdminContractClient : IDelegatedAdminContract {
        
        private Obrotro.DelegatedAdmin.Sdk.Utility.AdminConnection<IDelegatedAdminContract> conn;

        public DelegatedAdminContractClient(string adminAddress, System.Nullable<Obrotro.DelegatedAdmin.Sdk.Utility.SdkBinding> adminBinding) {
            this.conn = Obrotro.DelegatedAdmin.Sdk.Utility.AdminConnection<IDelegatedAdminContract>.GetAdminConnection(adminAddress, "Obrotro/DelegatedAdminContract/v1", adminBinding);
        }
        private TResult CallAndRetry<TResult>(System.Func<TResult> operation)
        {
            try
            {
                return conn.CallAndRetry<TResult>(operation);
            }
            catch
            {
                conn = Obrotro.DelegatedAdmin.Sdk.Utility.AdminConnection<IDelegatedAdminContract>.RefreshWcf(conn);
                return operation();
            }
        }
        
        public ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore) {
            string scriptTemp = null;
            bool needsExclusiveTemp = default(bool);
            bool canUndoTemp = default(bool);
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.GetDBVersionChangeScript(out scriptTemp, out needsExclusiveTemp, out canUndoTemp, databaseName, targetVersion, dataStore);
            });
            script = scriptTemp;
            needsExclusive = needsExclusiveTemp;
            canUndo = canUndoTemp;
            return result;
        }
        
        public ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore) {
            System.Version[] versionsTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.GetPossibleDBVersions(out versionsTemp, includeCurrent, includeUpgrades, includeDowngrades, includeUnreachable, dataStore);
            });
            versions = versionsTemp;
            return result;
        }
        
        public ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore) {
            string schemaTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.GetSchemas(out schemaTemp, databaseName, serviceGroupName, scriptType, localDatabase, sid, dataStore);
            });
            schema = schemaTemp;
            return result;
        }
        
        public ReturnRecord GetDBConnection(out string connectionString, string dataStore) {
            string connectionStringTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.GetDBConnection(out connectionStringTemp, dataStore);
            });
            connectionString = connectionStringTemp;
            return result;
        }
        
        public ReturnRecord SetDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, System.Nullable<System.Guid> loggingId) {
            ServiceStatus statusTemp = ServiceStatus.Stopped;
            System.Collections.Generic.Dictionary<string, string> errorDataTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.SetDBConnection(out statusTemp, out errorDataTemp, connectionString, dataStore, loggingId);
            });
            status = statusTemp;
            errorData = errorDataTemp;
            return result;
        }
        
        public ReturnRecord TestDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore) {
            ServiceStatus statusTemp = ServiceStatus.Stopped;
            System.Collections.Generic.Dictionary<string, string> errorDataTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.TestDBConnection(out statusTemp, out errorDataTemp, connectionString, dataStore);
            });
            status = statusTemp;
            errorData = errorDataTemp;
            return result;
        }
        
        public ReturnRecord GetServiceAddedCapability(out string[] capabilities) {
            string[] capabilitiesTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.GetServiceAddedCapability(out capabilitiesTemp);
            });
            capabilities = capabilitiesTemp;
            return result;
        }
        
        public ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount) {
            int totalAvailableResultCountTemp = default(int);
            object[] recordsTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.CommonGet(out totalAvailableResultCountTemp, out recordsTemp, operationName, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount);
            });
            totalAvailableResultCount = totalAvailableResultCountTemp;
            records = recordsTemp;
            return result;
        }
        
        public ReturnRecord GetServiceStatus(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData) {
            ServiceStatus statusTemp = ServiceStatus.Stopped;
            System.Collections.Generic.Dictionary<string, string> errorDataTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.GetServiceStatus(out statusTemp, out errorDataTemp);
            });
            status = statusTemp;
            errorData = errorDataTemp;
            return result;
        }
        
        public ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            System.Collections.Generic.Dictionary<string, string> resultsTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.SetServiceMetadata(out resultsTemp, objectIds, objectName, properties, allowUpdate, loggingId);
            });
            results = resultsTemp;
            return result;
        }
        
        public ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.RemoveServiceMetadata(objectIds, objectName, properties, loggingId);
            });
        }
        
        public ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.ResetServiceGroupMembership(configInterServiceInstance, loggingId);
            });
        }
        
        public ReturnRecord GetServiceInstances(out ServiceInstance[] serviceInstances) {
            ServiceInstance[] serviceInstancesTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.GetServiceInstances(out serviceInstancesTemp);
            });
            serviceInstances = serviceInstancesTemp;
            return result;
        }
        
        public ReturnRecord GetAdminRevision(out int revision) {
            int revisionTemp = 0;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.GetAdminRevision(out revisionTemp);
            });
            revision = revisionTemp;
            return result;
        }
        
        public ReturnRecord AddRight(Right[] rights, string adminName, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.AddRight(rights, adminName, loggingId);
            });
        }
        
        public ReturnRecord RemoveRight(Right[] rights, string adminName, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.RemoveRight(rights, adminName, loggingId);
            });
        }
        
        public ReturnRecord GetAdminEffectiveRight(out Right[] rights) {
            Right[] rightsTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.GetAdminEffectiveRight(out rightsTemp);
            });
            rights = rightsTemp;
            return result;
        }
        
        public ReturnRecord TestAdminAccess(out ScopeReference[] scopes, string operation) {
            ScopeReference[] scopesTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.TestAdminAccess(out scopesTemp, operation);
            });
            scopes = scopesTemp;
            return result;
        }
        
        public ReturnRecord ImportRoleConfiguration(string content, bool force, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.ImportRoleConfiguration(content, force, loggingId);
            });
        }
        
        public ReturnRecord AddPermission(string[] permissions, string role, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.AddPermission(permissions, role, loggingId);
            });
        }
        
        public ReturnRecord RemovePermission(string[] permissions, string role, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.RemovePermission(permissions, role, loggingId);
            });
        }
        
        public ReturnRecord SetAdminAdministratorMetadata(out System.Collections.Generic.Dictionary<string, string> results, string[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            System.Collections.Generic.Dictionary<string, string> resultsTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.SetAdminAdministratorMetadata(out resultsTemp, objectIds, objectName, properties, allowUpdate, loggingId);
            });
            results = resultsTemp;
            return result;
        }
        
        public ReturnRecord RemoveAdminAdministratorMetadata(string[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.RemoveAdminAdministratorMetadata(objectIds, objectName, properties, loggingId);
            });
        }
        
        public ReturnRecord SetAdminRoleMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            System.Collections.Generic.Dictionary<string, string> resultsTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.SetAdminRoleMetadata(out resultsTemp, objectIds, objectName, properties, allowUpdate, loggingId);
            });
            results = resultsTemp;
            return result;
        }
        
        public ReturnRecord RemoveAdminRoleMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.RemoveAdminRoleMetadata(objectIds, objectName, properties, loggingId);
            });
        }
        
        public ReturnRecord SetAdminScopeMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            System.Collections.Generic.Dictionary<string, string> resultsTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.SetAdminScopeMetadata(out resultsTemp, objectIds, objectName, properties, allowUpdate, loggingId);
            });
            results = resultsTemp;
            return result;
        }
        
        public ReturnRecord RemoveAdminScopeMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.RemoveAdminScopeMetadata(objectIds, objectName, properties, loggingId);
            });
        }
        
        public ReturnRecord SetAdminAdministrator(out Administrator[] newObjects, SdkObjectReference[] objects, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, System.Nullable<System.Guid> loggingId) {
            Administrator[] newObjectsTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.SetAdminAdministrator(out newObjectsTemp, objects, values, notUsedJustPassNull, passThru, loggingId);
            });
            newObjects = newObjectsTemp;
            return result;
        }
        
        public ReturnRecord NewAdminAdministrator(out Administrator newObject, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, System.Nullable<System.Guid> loggingId) {
            Administrator newObjectTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.NewAdminAdministrator(out newObjectTemp, values, notUsedJustPassNull, loggingId);
            });
            newObject = newObjectTemp;
            return result;
        }
        
        public ReturnRecord RemoveAdminAdministrator(SdkObjectReference[] objects, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.RemoveAdminAdministrator(objects, loggingId);
            });
        }
        
        public ReturnRecord SetAdminRole(out Role[] newObjects, SdkObjectReference[] objects, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, System.Nullable<System.Guid> loggingId) {
            Role[] newObjectsTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.SetAdminRole(out newObjectsTemp, objects, values, notUsedJustPassNull, passThru, loggingId);
            });
            newObjects = newObjectsTemp;
            return result;
        }
        
        public ReturnRecord NewAdminRole(out Role newObject, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, System.Nullable<System.Guid> loggingId) {
            Role newObjectTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.NewAdminRole(out newObjectTemp, values, notUsedJustPassNull, loggingId);
            });
            newObject = newObjectTemp;
            return result;
        }
        
        public ReturnRecord RemoveAdminRole(SdkObjectReference[] objects, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.RemoveAdminRole(objects, loggingId);
            });
        }
        
        public ReturnRecord SetAdminScope(out Scope[] newObjects, SdkObjectReference[] objects, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, System.Nullable<System.Guid> loggingId) {
            Scope[] newObjectsTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.SetAdminScope(out newObjectsTemp, objects, values, notUsedJustPassNull, passThru, loggingId);
            });
            newObjects = newObjectsTemp;
            return result;
        }
        
        public ReturnRecord NewAdminScope(out Scope newObject, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, System.Nullable<System.Guid> loggingId) {
            Scope newObjectTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate() {
                return conn.Proxy.NewAdminScope(out newObjectTemp, values, notUsedJustPassNull, loggingId);
            });
            newObject = newObjectTemp;
            return result;
        }
        
        public ReturnRecord RemoveAdminScope(SdkObjectReference[] objects, System.Nullable<System.Guid> loggingId) {
            return this.CallAndRetry(delegate() {
                return conn.Proxy.RemoveAdminScope(objects, loggingId);
            });
        }
    }
}
