namespace Obrotro.ConfigurationLogging.Sdk
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ConfigurationLoggingServiceClient : IConfigurationLoggingService
    {
        
        private Obrotro.ConfigurationLogging.Sdk.Utility.AdminConnection<IConfigurationLoggingService> conn;

        public ConfigurationLoggingServiceClient(string adminAddress, Utility.SdkBinding? adminBinding)
        {
            conn = Utility.AdminConnection<IConfigurationLoggingService>.GetAdminConnection(adminAddress, "Obrotro/ConfigurationLoggingService/v1", adminBinding);
        }

        private TResult CallAndRetry<TResult>(Func<TResult> operation)
        {
            try
            {
                return conn.CallAndRetry(operation);
            }
            catch
            {
                conn = Utility.AdminConnection<IConfigurationLoggingService>.RefreshWcf(conn);
                return operation();
            }
        }

        public ReturnRecord GetDBVersionChangeScript(out System.String script, out System.Boolean needsExclusive, out System.Boolean canUndo, System.String databaseName, System.Version targetVersion, System.String dataStore)
        {
            System.String script__ = default(System.String);
            System.Boolean needsExclusive__ = default(System.Boolean);
            System.Boolean canUndo__ = default(System.Boolean);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.GetDBVersionChangeScript(out script__, out needsExclusive__, out canUndo__, databaseName, targetVersion, dataStore);
            });
            script = ((System.String)(script__));
            needsExclusive = ((System.Boolean)(needsExclusive__));
            canUndo = ((System.Boolean)(canUndo__));
            return _result;
        }

        public ReturnRecord GetPossibleDBVersions(out System.Version[] versions, System.Boolean includeCurrent, System.Boolean includeUpgrades, System.Boolean includeDowngrades, System.Boolean includeUnreachable, System.String dataStore)
        {
            System.Version[] versions__ = default(System.Version[]);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.GetPossibleDBVersions(out versions__, includeCurrent, includeUpgrades, includeDowngrades, includeUnreachable, dataStore);
            });
            versions = ((System.Version[])(versions__));
            return _result;
        }

        public ReturnRecord GetSchemas(out System.String schema, System.String databaseName, System.String serviceGroupName, System.String scriptType, System.Boolean localDatabase, System.String sid, System.String dataStore)
        {
            System.String schema__ = default(System.String);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.GetSchemas(out schema__, databaseName, serviceGroupName, scriptType, localDatabase, sid, dataStore);
            });
            schema = ((System.String)(schema__));
            return _result;
        }

        public ReturnRecord GetDBConnection(out System.String connectionString, System.String dataStore)
        {
            System.String connectionString__ = default(System.String);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.GetDBConnection(out connectionString__, dataStore);
            });
            connectionString = ((System.String)(connectionString__));
            return _result;
        }

        public ReturnRecord SetDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<System.String, System.String> errorData, System.String connectionString, System.String dataStore, Nullable<System.Guid> loggingId)
        {
            ServiceStatus status__ = ServiceStatus.Stopped;
            System.Collections.Generic.Dictionary<string, string> errorData__ = default(System.Collections.Generic.Dictionary<string, string>);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.SetDBConnection(out status__, out errorData__, connectionString, dataStore, loggingId);
            });
            status = ((ServiceStatus)(status__));
            errorData = ((System.Collections.Generic.Dictionary<string, string>)(errorData__));
            return _result;
        }

        public ReturnRecord TestDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<System.String, System.String> errorData, System.String connectionString, System.String dataStore)
        {
            ServiceStatus status__ = ServiceStatus.Stopped;
            System.Collections.Generic.Dictionary<string, string> errorData__ = default(System.Collections.Generic.Dictionary<string, string>);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.TestDBConnection(out status__, out errorData__, connectionString, dataStore);
            });
            status = ((ServiceStatus)(status__));
            errorData = ((System.Collections.Generic.Dictionary<string, string>)(errorData__));
            return _result;
        }

        public ReturnRecord GetServiceAddedCapability(out System.String[] capabilities)
        {
            System.String[] capabilities__ = default(System.String[]);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.GetServiceAddedCapability(out capabilities__);
            });
            capabilities = ((System.String[])(capabilities__));
            return _result;
        }

        public ReturnRecord GetDataStore(out DataStoreConfiguration[] dataStores)
        {
            DataStoreConfiguration[] dataStores__ = default(DataStoreConfiguration[]);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.GetDataStore(out dataStores__);
            });
            dataStores = ((DataStoreConfiguration[])(dataStores__));
            return _result;
        }

        public ReturnRecord ResetDataStore(out ServiceStatus status, System.String dataStore, Nullable<System.Guid> loggingId)
        {
            ServiceStatus status__ = ServiceStatus.Stopped;
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.ResetDataStore(out status__, dataStore, loggingId);
            });
            status = ((ServiceStatus)(status__));
            return _result;
        }

        public ReturnRecord CommonGet(out System.Int32 totalAvailableResultCount, out System.Object[] records, System.String operationName, System.Collections.Generic.Dictionary<System.String, System.Object> arguments, System.Collections.Generic.Dictionary<System.String, System.Object> variables, System.String[] propertyList, System.Int32 skip, System.Int32 maximumResultCount, System.Boolean returnTotalAvailableResultCount)
        {
            System.Int32 totalAvailableResultCount__ = default(System.Int32);
            System.Object[] records__ = default(System.Object[]);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.CommonGet(out totalAvailableResultCount__, out records__, operationName, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount);
            });
            totalAvailableResultCount = ((System.Int32)(totalAvailableResultCount__));
            records = ((System.Object[])(records__));
            return _result;
        }

        public ReturnRecord GetServiceStatus(out ServiceStatus status, out System.Collections.Generic.Dictionary<System.String, System.String> errorData)
        {
            ServiceStatus status__ = ServiceStatus.Stopped;
            System.Collections.Generic.Dictionary<string, string> errorData__ = default(System.Collections.Generic.Dictionary<string, string>);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.GetServiceStatus(out status__, out errorData__);
            });
            status = ((ServiceStatus)(status__));
            errorData = ((System.Collections.Generic.Dictionary<string, string>)(errorData__));
            return _result;
        }

        public ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<System.String, System.String> results, System.Guid[] objectIds, System.String objectName, System.Collections.Generic.Dictionary<System.String, System.String> properties, System.Boolean allowUpdate, Nullable<System.Guid> loggingId)
        {
            System.Collections.Generic.Dictionary<string, string> results__ = default(System.Collections.Generic.Dictionary<string, string>);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.SetServiceMetadata(out results__, objectIds, objectName, properties, allowUpdate, loggingId);
            });
            results = ((System.Collections.Generic.Dictionary<string, string>)(results__));
            return _result;
        }

        public ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, System.String objectName, System.Collections.Generic.Dictionary<System.String, System.String> properties, Nullable<System.Guid> loggingId)
        {
            return CallAndRetry(delegate ()
            {
                return conn.Proxy.RemoveServiceMetadata(objectIds, objectName, properties, loggingId);
            });
        }

        public ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configInterServiceInstance, Nullable<System.Guid> loggingId)
        {
            return CallAndRetry(delegate ()
            {
                return conn.Proxy.ResetServiceGroupMembership(configInterServiceInstance, loggingId);
            });
        }

        public ReturnRecord GetServiceInstances(out ServiceInstance[] serviceInstances)
        {
            ServiceInstance[] serviceInstances__ = default(ServiceInstance[]);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.GetServiceInstances(out serviceInstances__);
            });
            serviceInstances = ((ServiceInstance[])(serviceInstances__));
            return _result;
        }

        public ReturnRecord GetReportData(out HighLevelOperation[] operations, out System.Int32 batchEndId, System.DateTime startDateRange, System.DateTime endDateRange, System.Int32 batchSize, System.Int32 batchStartId)
        {
            HighLevelOperation[] operations__ = default(HighLevelOperation[]);
            System.Int32 batchEndId__ = default(System.Int32);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.GetReportData(out operations__, out batchEndId__, startDateRange, endDateRange, batchSize, batchStartId);
            });
            operations = ((HighLevelOperation[])(operations__));
            batchEndId = ((System.Int32)(batchEndId__));
            return _result;
        }

        public ReturnRecord GetLogSummary(out System.Collections.Generic.Dictionary<System.DateTime, System.Int32> logSummary, System.DateTime startDateRange, System.DateTime endDateRange, System.Int64 intervalSeconds, Nullable<OperationType> operationType, System.Boolean getLowLevelOperations, System.Boolean includeIncomplete)
        {
            System.Collections.Generic.Dictionary<System.DateTime, System.Int32> logSummary__ = default(System.Collections.Generic.Dictionary<System.DateTime, System.Int32>);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.GetLogSummary(out logSummary__, startDateRange, endDateRange, intervalSeconds, operationType, getLowLevelOperations, includeIncomplete);
            });
            logSummary = ((System.Collections.Generic.Dictionary<System.DateTime, System.Int32>)(logSummary__));
            return _result;
        }

        public ReturnRecord GetSite(out Site site)
        {
            Site site__ = default(Site);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.GetSite(out site__);
            });
            site = ((Site)(site__));
            return _result;
        }

        public ReturnRecord SetSite(System.String locale, System.String state, Nullable<System.Guid> highLevelOperationUid)
        {
            return CallAndRetry(delegate ()
            {
                return conn.Proxy.SetSite(locale, state, highLevelOperationUid);
            });
        }

        public ReturnRecord StartLoggingAndAuthorizeLogDeletion(out System.String connectionString, out LowLevelOperation lowLevelOperation, System.Collections.Generic.Dictionary<string, string> parameters, System.String loggingId)
        {
            System.String connectionString__ = default(System.String);
            LowLevelOperation lowLevelOperation__ = default(LowLevelOperation);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.StartLoggingAndAuthorizeLogDeletion(out connectionString__, out lowLevelOperation__, parameters, loggingId);
            });
            connectionString = ((System.String)(connectionString__));
            lowLevelOperation = ((LowLevelOperation)(lowLevelOperation__));
            return _result;
        }

        public ReturnRecord StopLoggingLogDeletion(System.String lowLevelOperationId, System.Boolean succeeded)
        {
            return CallAndRetry(delegate ()
            {
                return conn.Proxy.StopLoggingLogDeletion(lowLevelOperationId, succeeded);
            });
        }

        public ReturnRecord StartHighLevelOperation(out HighLevelOperation highLevelOperation, System.String text, System.String source, Nullable<System.DateTime> startTime, System.Collections.Generic.Dictionary<string, string> parameters, Nullable<OperationType> operationType, System.String[] targetTypes)
        {
            HighLevelOperation highLevelOperation__ = default(HighLevelOperation);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.StartHighLevelOperation(out highLevelOperation__, text, source, startTime, parameters, operationType, targetTypes);
            });
            highLevelOperation = ((HighLevelOperation)(highLevelOperation__));
            return _result;
        }

        public ReturnRecord StopHighLevelOperation(System.String highLevelOperationUid, System.DateTime stopTime, System.Boolean isSuccessful)
        {
            return CallAndRetry(delegate ()
            {
                return conn.Proxy.StopHighLevelOperation(highLevelOperationUid, stopTime, isSuccessful);
            });
        }

        public ReturnRecord GetOperationDetails(out OperationDetail[] operationDetails, System.String lowLevelOperationUid)
        {
            OperationDetail[] operationDetails__ = default(OperationDetail[]);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.GetOperationDetails(out operationDetails__, lowLevelOperationUid);
            });
            operationDetails = ((OperationDetail[])(operationDetails__));
            return _result;
        }

        public ReturnRecord SetLogSiteMetadata(out System.Collections.Generic.Dictionary<System.String, System.String> results, System.Collections.Generic.Dictionary<System.String, System.String> properties, System.Boolean allowUpdate, Nullable<System.Guid> loggingId)
        {
            System.Collections.Generic.Dictionary<string, string> results__ = default(System.Collections.Generic.Dictionary<string, string>);
            ReturnRecord _result = default(ReturnRecord);
            _result = CallAndRetry(delegate ()
            {
                return conn.Proxy.SetLogSiteMetadata(out results__, properties, allowUpdate, loggingId);
            });
            results = ((System.Collections.Generic.Dictionary<string, string>)(results__));
            return _result;
        }

        public ReturnRecord RemoveLogSiteMetadata(System.Collections.Generic.Dictionary<System.String, System.String> properties, Nullable<System.Guid> loggingId)
        {
            return CallAndRetry(delegate ()
            {
                return conn.Proxy.RemoveLogSiteMetadata(properties, loggingId);
            });
        }
    }
}
