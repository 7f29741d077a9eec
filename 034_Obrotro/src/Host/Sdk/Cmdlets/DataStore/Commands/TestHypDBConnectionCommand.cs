/*
 * Cmdlet that asks the service proxy to test the given database connection string. When the call
 * succeeds, it writes one status object built from the status value's text and the extra details
 * that came back. The call's record is returned in either case.
 */
using System.Collections.Generic;
using System.Management.Automation;

namespace Obrotro.Host.Sdk.Cmdlets.DataStore.Commands
{
    /// <summary>
    /// Invokes the Service's TestDBConnection method.
    /// </summary>
    [Cmdlet("Test", "HypDBConnection", DefaultParameterSetName = "DB Connections")]
    [OutputType(typeof (ServiceStatus))]
    public class TestHypDBConnectionCommand : LoggingCmdletBase
    {
        [Parameter(Mandatory = true, Position = 1)]
        [ValidateNotNullOrEmpty]
        public string DBConnection { get; set; }

        protected override ReturnRecord Process()
        {
            ServiceStatus statusResult;
            Dictionary<string, string> additionalInfo;
            // DBConnection is validated as non-empty before this call, unlike
            // Set-HypDBConnection which allows null.
            var returnRecord = Proxy.TestDBConnection(out statusResult, out additionalInfo, DBConnection, null);
            // On failure the out values are not read and nothing is written; only the returned
            // record carries the outcome.
            if (returnRecord.IsSuccess)
            {
                WriteObject(new Fma.Sdk.Utilities.Service.ServiceStatusInfo(statusResult.ToString(), additionalInfo));
            }
            return returnRecord;
        }
    }
}
