/*
 * Sets the broker's database connection string and writes the resulting service status. It first
 * calls the current admin proxy with the logging id and the Force switch. If that call throws, it
 * retries through a V1 interface over WSHttp on the same admin server and port. A failed record
 * from the first call goes through PerformErrorAction, but failures on the fallback path end the
 * command with a terminating error.
 */
using System;
using System.Management.Automation;
using System.Collections.Generic;
using Obrotro.Fma.Sdk.Utilities.Service;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.Set, "BrokerDBConnection")]
    [OutputType(typeof(ServiceStatusInfo))]
    public class SetBrokerDBConnectionCommand : LoggingCmdletBase
    {
        /// <exclude/>
        [Parameter(Mandatory = true, Position = 1)]
        [AllowNull]
        [AllowEmptyString]
        public string DBConnection { get; set; }

        /// <exclude/>
        [Parameter(Mandatory = false, Position = 2)]
        public SwitchParameter Force { get; set; }

        /// <exclude/>
        protected override void BeginProcessing()
        {
            base.BeginProcessing();

            CallProxy();
        }

        /// <exclude/>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result;
                string dataStatus;
                Dictionary<string, string> configuration;

                // DBConnection may be null or empty, because the parameter allows both, and it
                // reaches both SetDBConnection calls unchanged.
                result = proxy.SetDBConnection(out dataStatus, out configuration, DBConnection, LoggingId, Force.ToBool());
                if (result.IsSuccess)
                {
                    WriteObject(new ServiceStatusInfo(dataStatus, configuration));
                }
                else
                {
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Every exception from the first call lands here, and ex keeps it until the V1
                    // attempt either succeeds or replaces it.
                    using (var proxyV1 = new V1.BrokerV1AdminInterface(AdminServerName, AdminServerPort, V1.BrokerV1AdminInterface.SdkBinding.WSHttp))
                    {
                        V1.ReturnRecord result;
                        string dataStatus;

                        result = proxyV1.SetDBConnection(out dataStatus, DBConnection);

                        if (result.ReturnValue != "Success")
                        {
                            // An UnknownError that still returned a status string is written out
                            // like a success, and any other value that is not Success terminates.
                            if (result.ReturnValue != "UnknownError" || String.IsNullOrEmpty(dataStatus))
                            {
                                this.ThrowTerminatingError(this.ErrorRecordForReturnRecord(new ReturnRecord { ReturnType = result.ReturnType, ReturnValue = result.ReturnValue }));
                            }
                        }

                        // The V1 call returns no configuration, so the status is written with a
                        // null dictionary.
                        WriteObject(new ServiceStatusInfo(dataStatus, null));
                        ex = null;
                    }
                }
                catch (Exception exception)
                {
                    ex = exception;
                }

                // ex is non-null only when the V1 block threw, and in that case it holds that
                // exception rather than the first one.
                if (ex != null)
                {
                    this.ThrowTerminatingError(this.SdkErrorRecordForException(ex));
                }
            }
        }

        /// <exclude/>
        protected override void DoProcessRecord() { }
    }
}
