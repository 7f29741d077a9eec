/*
 * Wraps the service calls that start and stop logging for a log-deletion operation.
 * StartLoggingAndAuthorize must run first. It sends the deletion settings as string pairs,
 * receives a connection string and a low-level operation record, and adopts that record's
 * high-level id. StopLogging later reports the outcome against that same record, and it does
 * nothing if start never produced one.
 */
using System;
using System.Collections.Generic;
using Obrotro.ConfigurationLogging.Shared;
using Obrotro.ConfigurationLogging.Sdk.Diagnostics;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Logging
{
    public class DeleteOperationLogger
    {
        /// <summary>
        /// A null supplied id is later sent to the service as an empty string.
        /// </summary>
        public DeleteOperationLogger(IConfigurationLoggingService proxy, Guid? suppliedLoggingId)
        {
            if (proxy == null)
            {
                throw new System.ArgumentNullException("proxy");
            }

            this.proxy = proxy;
            this.HighLevelOperationGuid = suppliedLoggingId;
        }

        public Guid? HighLevelOperationGuid { get; private set; }

        public ReturnRecord StartLoggingAndAuthorize(DateTime? startDateRange, DateTime? endDateRange, bool includeIncomplete, string userName, out string connectionString)
        {
            Logger.TraceMsg("LogLowLevelOperationStart() entry");

            ReturnRecord Record = ReturnRecord.CreateRecord(ReturnCode.Success);
            connectionString = string.Empty;
            Dictionary<string, string> parameters = new Dictionary<string, string>();
                       
            // Missing dates are sent as the literal text null. Present dates use the sortable "s"
            // pattern, which carries no time-zone suffix.
            parameters.Add("StartDateRange", startDateRange.HasValue ? startDateRange.Value.ToString("s") : "null");  
            parameters.Add("EndDateRange", endDateRange.HasValue ? endDateRange.Value.ToString("s") : "null");
            parameters.Add("IncludeIncomplete", includeIncomplete.ToString());
            parameters.Add("UserName", userName);

            Record = proxy.StartLoggingAndAuthorizeLogDeletion(out connectionString, out lowLeveLoperation, parameters, HighLevelOperationGuid.HasValue ? HighLevelOperationGuid.ToString() : string.Empty);

            // Replaces any supplied id with the one the service returned, so callers reading
            // HighLevelOperationGuid afterwards see the service's value.
            if (Record.IsSuccess && lowLeveLoperation != null)
            {
                HighLevelOperationGuid = lowLeveLoperation.HighLevelOperationId;
            }

            return Record;
        }

        public void StopLogging(bool isSuccessful)
        {
            // If start failed or returned no record, stopping is silently skipped.
            if (lowLeveLoperation != null)
            {
                proxy.StopLoggingLogDeletion(lowLeveLoperation.Id.ToString(), isSuccessful);
            }
        }

        private IConfigurationLoggingService proxy;               
        private LowLevelOperation lowLeveLoperation;
    }
}
