/*
 * Get-ConfigDBConnection cmdlet: asks the configuration proxy for its database connection string,
 * with a null data store, and writes that string to the pipeline only when the returned record
 * reports success.
 */
using System.Management.Automation;
using Obrotro.Configuration.Sdk;

namespace Obrotro.Configuration.Sdk.Cmdlets.DataStore.Commands
{
    [Cmdlet(VerbsCommon.Get, "ConfigDBConnection", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof(string))]
    public class GetConfigDBConnectionCommand : WcfCmdletBase
    {
        protected override ReturnRecord Process()
        {
            string connectionString;
            ReturnRecord result = Proxy.GetDBConnection(out connectionString, null);
            if (result.IsSuccess)
            {
                WriteObject(connectionString);
            }
            return result;
        }
    }
}
