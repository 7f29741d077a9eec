/*
 * Asks the back-end proxy for the database connection string and writes it to the pipeline only
 * when the call succeeds, returning the call's record either way.
 */
namespace Obrotro.Host.Sdk.Cmdlets.DataStore.Commands
{
    using System.Management.Automation;

    /// <summary>
    /// This commandlet is used to Get the DB Connection string
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "HypDBConnection", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof(string))]
    public class GetHypDBConnectionCommand : WcfCmdletBase
    {
        protected override ReturnRecord Process()
        {
            string dbConn;
            var record = this.Proxy.GetDBConnection(out dbConn, null);
            if (record.IsSuccess)
            {
                // On failure nothing is written, and dbConn is ignored.
                this.WriteObject(dbConn);
            }

            return record;
        }
    }
}
