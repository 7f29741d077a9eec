/*
 * Fetches the database connection string through the service proxy, passing null for the data
 * store, and writes it to the pipeline only when the returned record reports success.
 */
namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.DataStore.Commands
{
	using System.Management.Automation;

    [Cmdlet(VerbsCommon.Get, "AdminDBConnection", DefaultParameterSetName = "AllScripts"), OutputType(typeof(string))]
    public class GetAdminDBConnectionCommand : WcfCmdletBase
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
