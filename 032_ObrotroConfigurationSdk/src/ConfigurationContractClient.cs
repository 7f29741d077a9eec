namespace Obrotro.Configuration.Sdk
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using Obrotro.Configuration.Sdk.Utility;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ConfigurationContractClient : IConfigurationContract
    {
        private AdminConnection<IConfigurationContract> conn;

        public ConfigurationContractClient(string adminAddress, SdkBinding? adminBinding)
        {
            conn = AdminConnection<IConfigurationContract>.GetAdminConnection(adminAddress, "Obrotro/ConfigurationContract/v2", adminBinding);
        }

        private TResult CallAndRetry<TResult>(System.Func<TResult> operation)
        {
            try
            {
                return conn.CallAndRetry<TResult>(
                     operation
                    );
            }
            catch
            {
                conn = AdminConnection<IConfigurationContract>.RefreshWcf(conn);
                return operation.Invoke();
            }
        }

        public Obrotro.Configuration.Sdk.ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore)
        {
            string scriptTemp = null;
            bool needsExclusiveTemp = false;
            bool canUndoTemp = false;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetDBVersionChangeScript(out scriptTemp, out needsExclusiveTemp, out canUndoTemp, databaseName, targetVersion, dataStore));
            script = scriptTemp;
            needsExclusive = needsExclusiveTemp;
            canUndo = canUndoTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore)
        {
            System.Version[] versionsTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetPossibleDBVersions(out versionsTemp, includeCurrent, includeUpgrades, includeDowngrades, includeUnreachable, dataStore));
            versions = versionsTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore)
        {
            string schemaTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetSchemas(out schemaTemp, databaseName, serviceGroupName, scriptType, localDatabase, sid, dataStore));
            schema = schemaTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord GetDBConnection(out string connectionString, string dataStore)
        {
            string connectionStringTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetDBConnection(out connectionStringTemp, dataStore));
            connectionString = connectionStringTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord SetDBConnection(out Obrotro.Configuration.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, System.Nullable<System.Guid> loggingId)
        {
            Obrotro.Configuration.Sdk.ServiceStatus statusTemp = ServiceStatus.Stopped;
            System.Collections.Generic.Dictionary<string, string> errorDataTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.SetDBConnection(out statusTemp, out errorDataTemp, connectionString, dataStore, loggingId));
            status = statusTemp;
            errorData = errorDataTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord TestDBConnection(out Obrotro.Configuration.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore)
        {
            Obrotro.Configuration.Sdk.ServiceStatus statusTemp = ServiceStatus.Stopped;
            System.Collections.Generic.Dictionary<string, string> errorDataTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.TestDBConnection(out statusTemp, out errorDataTemp, connectionString, dataStore));
            status = statusTemp;
            errorData = errorDataTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord GetServiceAddedCapability(out string[] capabilities)
        {
            string[] capabilitiesTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetServiceAddedCapability(out capabilitiesTemp));
            capabilities = capabilitiesTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            int totalAvailableResultCountTemp = 0;
            object[] recordsTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.CommonGet(out totalAvailableResultCountTemp, out recordsTemp, operationName, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount));
            totalAvailableResultCount = totalAvailableResultCountTemp;
            records = recordsTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord GetServiceStatus(out Obrotro.Configuration.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData)
        {
            Obrotro.Configuration.Sdk.ServiceStatus statusTemp = ServiceStatus.Stopped;
            System.Collections.Generic.Dictionary<string, string> errorDataTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetServiceStatus(out statusTemp, out errorDataTemp));
            status = statusTemp;
            errorData = errorDataTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId)
        {
            System.Collections.Generic.Dictionary<string, string> resultsTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.SetServiceMetadata(out resultsTemp, objectIds, objectName, properties, allowUpdate, loggingId));
            results = resultsTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId)
        {
            return CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.RemoveServiceMetadata(objectIds, objectName, properties, loggingId));
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord ResetServiceGroupMembership(Obrotro.Configuration.Sdk.ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId)
        {
            return CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.ResetServiceGroupMembership(configInterServiceInstance, loggingId));
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord GetServiceInstances(out Obrotro.Configuration.Sdk.ServiceInstance[] serviceInstances)
        {
            Obrotro.Configuration.Sdk.ServiceInstance[] serviceInstancesTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetServiceInstances(out serviceInstancesTemp));
            serviceInstances = serviceInstancesTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord SetSite(out Obrotro.Configuration.Sdk.Site site, System.Collections.Generic.Dictionary<string, object> setProperties, System.Nullable<System.Guid> loggingId)
        {
            Obrotro.Configuration.Sdk.Site siteTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.SetSite(out siteTemp, setProperties, loggingId));
            site = siteTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord Import(string content, System.Nullable<System.Guid> loggingId)
        {
            return CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.Import(content, loggingId));
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord GetSite(out Obrotro.Configuration.Sdk.Site site)
        {
            Obrotro.Configuration.Sdk.Site siteTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetSite(out siteTemp));
            site = siteTemp;
            return result;
        }

        public Obrotro.Configuration.Sdk.ReturnRecord GetLicensingModel(out string[] licensingModels, string productCode)
        {
            string[] licensingModelsTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetLicensingModel(out licensingModelsTemp, productCode));
            licensingModels = licensingModelsTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord GetProduct(out System.Collections.Generic.Dictionary<string, object>[] products)
        {
            System.Collections.Generic.Dictionary<string, object>[] productsTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetProduct(out productsTemp));
            products = productsTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord GetProductFeature(out string[] productFeatures, string productCode)
        {
            string[] productFeaturesTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetProductFeature(out productFeaturesTemp, productCode));
            productFeatures = productFeaturesTemp;
            return result;
        }     

        public Obrotro.Configuration.Sdk.ReturnRecord GetProductEdition(out string[] productEditions, string productCode)
        {
            string[] productEditionsTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetProductEdition(out productEditionsTemp, productCode));
            productEditions = productEditionsTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord GetProductVersion(out string[] productVersions, string productCode)
        {
            string[] productVersionsTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetProductVersion(out productVersionsTemp, productCode));
            productVersions = productVersionsTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord GetEnabledFeature(out string[] enabledFeatures)
        {
            string[] enabledFeaturesTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.GetEnabledFeature(out enabledFeaturesTemp));
            enabledFeatures = enabledFeaturesTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord UnregisterRegisteredServiceInstance(System.Guid serviceInstanceUid, System.Nullable<System.Guid> loggingId)
        {
            return CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.UnregisterRegisteredServiceInstance(serviceInstanceUid, loggingId));
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord NewServiceInstance(out Obrotro.Configuration.Sdk.ServiceInstance serviceInstanceObject, System.Guid serviceGroupUid, string serviceGroupName, string serviceType, string address, string binding, int version, string serviceAccount, string serviceAccountSid, string interfaceType, System.Nullable<System.Guid> loggingId)
        {
            Obrotro.Configuration.Sdk.ServiceInstance serviceInstanceObjectTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.NewServiceInstance(out serviceInstanceObjectTemp, serviceGroupUid, serviceGroupName, serviceType, address, binding, version, serviceAccount, serviceAccountSid, interfaceType, loggingId));
            serviceInstanceObject = serviceInstanceObjectTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord SetServiceInstance(out Obrotro.Configuration.Sdk.ServiceInstance serviceInstanceObject, bool passThru, System.Guid serviceInstanceUid, string address, bool addressSpecified, System.Nullable<System.Guid> loggingId)
        {
            Obrotro.Configuration.Sdk.ServiceInstance serviceInstanceObjectTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.SetServiceInstance(out serviceInstanceObjectTemp, passThru, serviceInstanceUid, address, addressSpecified, loggingId));
            serviceInstanceObject = serviceInstanceObjectTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord RemoveConfigServiceGroup(System.Guid serviceGroupUid, System.Nullable<System.Guid> loggingId)
        {
            return CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.RemoveConfigServiceGroup(serviceGroupUid, loggingId));
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord SetConfigServiceInstanceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId)
        {
            System.Collections.Generic.Dictionary<string, string> resultsTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.SetConfigServiceInstanceMetadata(out resultsTemp, objectIds, objectName, properties, allowUpdate, loggingId));
            results = resultsTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord RemoveConfigServiceInstanceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId)
        {
            return CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.RemoveConfigServiceInstanceMetadata(objectIds, objectName, properties, loggingId));
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord SetConfigServiceGroupMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId)
        {
            System.Collections.Generic.Dictionary<string, string> resultsTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.SetConfigServiceGroupMetadata(out resultsTemp, objectIds, objectName, properties, allowUpdate, loggingId));
            results = resultsTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord RemoveConfigServiceGroupMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId)
        {
            return CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.RemoveConfigServiceGroupMetadata(objectIds, objectName, properties, loggingId));
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord SetConfigSiteMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId)
        {
            System.Collections.Generic.Dictionary<string, string> resultsTemp = null;
            Obrotro.Configuration.Sdk.ReturnRecord result = CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.SetConfigSiteMetadata(out resultsTemp, objectIds, objectName, properties, allowUpdate, loggingId));
            results = resultsTemp;
            return result;
        }
        
        public Obrotro.Configuration.Sdk.ReturnRecord RemoveConfigSiteMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId)
        {
            return CallAndRetry<Obrotro.Configuration.Sdk.ReturnRecord>(() => conn.Proxy.RemoveConfigSiteMetadata(objectIds, objectName, properties, loggingId));
        }
    }
}
