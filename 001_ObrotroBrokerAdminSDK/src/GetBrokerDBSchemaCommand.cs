using System;
using System.Management.Automation;
using Obrotro.Fenvavel.FenvavelController;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Retrieves the script needed to create the broker database.
    /// </summary>
    [OutputType(typeof(string))]
    [Cmdlet(VerbsCommon.Get, CmdletNouns.BrokerDBSchema)]
    public class GetBrokerDBSchemaCommand : WCFCmdletBase
    {
        public GetBrokerDBSchemaCommand() { }

        /// <summary>
        /// Specifies the name of the database about which information needed.
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateLength(1, 128)]
        public String DatabaseName { get; set; }

        /// <summary>
        /// Specifies the name of the active service group to join in the new database.
        /// </summary>
        [Parameter(Mandatory = false)]
        [ValidateLength(1, 64)]
        public String ServiceGroupName { get; set; }

        /// <summary>
        /// Specifies the type of script for the desired database version.
        /// </summary>
        [Parameter(Mandatory = false)]
        public DatabaseScriptType ScriptType { get; set; }
        
        /// <summary>
        /// The SID of the controller for which to build the evict script. 
        /// </summary>
        [Parameter(Mandatory = false)]
        public String SID { get; set; }

        /// <summary>
        /// Specifies whether the database will be placed on an SQL Server using Standard Edition.
        /// </summary>
        [Parameter(Mandatory = false)]
        public SwitchParameter LocalDatabase { get; set; }

        /// <summary>
        /// Specifies the database rights to include in the schema configuration.
        /// </summary>
        [Parameter(Mandatory = false)]
        public String DatabaseRights { get; set; }
        
        /// <summary>
        /// Specifies whether the database will be placed on Azure SQL Server.
        /// </summary>
        [Parameter(Mandatory = false)]
        public SwitchParameter AzureDatabase { get; set; }

        protected override void BeginProcessing()
        {
            base.BeginProcessing();

            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            // Database is treated as an alias for FullDatabase, so every check below compares only
            // against FullDatabase.
            if (ScriptType == DatabaseScriptType.Database)
            {
                ScriptType = DatabaseScriptType.FullDatabase;
            }

            try
            {
                // These are only applicable to the full script creation so throw an error if other themes requested.
                if (!String.IsNullOrEmpty(this.ServiceGroupName) && ScriptType != DatabaseScriptType.FullDatabase)
                {
                    this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.ServiceGroupNotAllowed, ErrorCategory.InvalidArgument, null, null));
                }

                // An evict script is built for a single controller, so it cannot be generated
                // without that controller's SID.
                if (this.ScriptType == DatabaseScriptType.Evict && String.IsNullOrEmpty(this.SID))
                {
                    this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.SidMissingForEvictScript, ErrorCategory.InvalidArgument, null, null));
                }

#pragma warning disable CS0618 // Type or member is obsolete
                string schema;
                ReturnRecord result;
                // The configuration overload is used only when DatabaseRights or AzureDatabase is
                // supplied. Otherwise the older positional call is made, and it has no way to
                // carry those two values.
                if (!string.IsNullOrWhiteSpace(DatabaseRights) || AzureDatabase.IsPresent)
                {
                    SchemaConfiguration configuration = new SchemaConfiguration()
                    {
                        ScriptType = ScriptType.ToString(),
                        DatabaseName = DatabaseName,
                        ServiceGroupName = ServiceGroupName,
                        LocalDatabase = LocalDatabase,
                        Sid = SID,
                        DatabaseRights = DatabaseRights,
                        AzureDatabase = AzureDatabase.IsPresent
                    };

                    result = proxy.GetDBSchemaUsingConfiguration(out schema, Obrotro.Broker.Admin.SDK.SnapIn.Version, configuration);
                }
                else
                {
                    // LocalDatabase is passed as a SwitchParameter here but as IsPresent in the
                    // configuration object. Both give the same flag value.
                    result = proxy.GetDBSchema(out schema, Obrotro.Broker.Admin.SDK.SnapIn.Version,
                        ScriptType.ToString(), this.DatabaseName, this.ServiceGroupName, LocalDatabase, SID);
                }
#pragma warning restore CS0618 // Type or member is obsolete

                if (result.IsSuccess)
                {
                    WriteObject(schema);
                }
                else
                {
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException)
            {
                throw; // Don't interfere with PowerShell pipeline termination (causes hang)
            }
            catch (Exception exception)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(exception));
            }
        }

        protected override void DoProcessRecord() { }
    }
}
