/*
 * Sends a database connection string to the service and writes the resulting service status.
 * OpenConnection uses the same scheme as the registered-instance query: base connection first, V1
 * client as a fallback. Process branches on whether clientV1 was built, calling
 * ConfigureDBConnection on the V1 proxy or SetDBConnection on the current proxy, and output is
 * written only when the call succeeds.
 */
using Obrotro.Configuration.Sdk.Utility;

using System.Collections.Generic;
using System.Management.Automation;

namespace Obrotro.Configuration.Sdk.Cmdlets.DataStore.Commands
{
    /// <summary>
    ///     Invokes the Service's ConfigureDBConnection method.
    /// </summary>
    [Cmdlet("Set", "ConfigDBConnection", DefaultParameterSetName = "DB Connections")]
    [OutputType(typeof (ServiceStatus))]
    public class SetConfigDBConnectionCommand : LoggingCmdletBase
    {
        /// <summary>
        /// AllowNull lets this mandatory parameter be bound to $null, and the value is passed
        /// unchanged to whichever proxy call runs.
        /// </summary>
        [AllowNull]
        [Parameter(Mandatory = true, Position = 1)]
        public string DBConnection { get; set; }

        protected override ReturnRecord Process()
        {
            ServiceStatus statusResult;
            Dictionary<string, string> additionalInfo;
            ReturnRecord returnRecord;

            if (clientV1 != null)
            {
                V1.ServiceStatus tempStatus;
                returnRecord = V1.ReturnRecord.ConvertToV2(ProxyV1.ConfigureDBConnection(out tempStatus, DBConnection));
                // The V1 status is mapped by enum member name, so Enum.Parse throws if the V1 name
                // has no counterpart in ServiceStatus; the V1 call returns no extra details, so
                // additionalInfo is null.
                statusResult = (ServiceStatus) System.Enum.Parse(typeof (ServiceStatus), tempStatus.ToString());
                additionalInfo = null;
            }
            else
            {
                returnRecord = Proxy.SetDBConnection(out statusResult, out additionalInfo, DBConnection, null, LoggingId);
            }

            if (returnRecord.IsSuccess)
            {
                WriteObject(new Fma.Sdk.Utilities.Service.ServiceStatusInfo(statusResult.ToString(), additionalInfo));
            }
            return returnRecord;
        }

        private V1.ConfigurationServiceClient clientV1;

        protected V1.IConfigurationService ProxyV1
        {
            get { return clientV1; }
        }

        /// <summary>
        /// Same fallback rules as the registered-instance cmdlet: a base success returns true with
        /// clientV1 left as it is, and otherwise the result is whether the V1 client was created.
        /// </summary>
        protected override bool OpenConnection(bool terminateOnFailure)
        {
            if (!base.OpenConnection(false))
            {
                try
                {
                    clientV1 = new V1.ConfigurationServiceClient(AdminAddress, AdminBinding);
                }
                catch (AdminConnectionException ex)
                {
                    ThrowTerminatingError(ErrorRecordGenerator(ex));
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    if (terminateOnFailure)
                    {
                        HandleConnectionException(ex);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleConnectionException(ex);
                }
            }
            else
            {
                return true;
            }
            return clientV1 != null;
        }
    }
}
