using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Get the Broker schemed change script based on the target version and actual schemed version. 
    /// </summary>
    [OutputType(typeof(PSObject))]
    [Cmdlet(VerbsCommon.Get, CmdletNouns.BrokerDBVersionChangeScript)]
    public class GetBrokerDBVersionChangeScriptCommand : WCFCmdletBase
    {
        /// <summary>
        /// Specifies the name of the database to change version.
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateLength(1, 128)]
        public String DatabaseName { get; set; }

        /// <summary>
        /// Specifies the version to change for.
        /// </summary>
        [Parameter(Mandatory = true)]
        public Version TargetVersion { get; set; }

        /// <summary>
        /// Specifies whether the operation is for Azure database.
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
            try
            {
                // Besides the script text, the service reports whether it needs exclusive database
                // access and whether it can be undone. All three are returned together as one
                // object.
                ReturnRecord result = proxy.GetDBVersionChangeScript(out string script, out bool needsExclusiveAccess, out bool canUndo, SnapIn.Version, DatabaseName, TargetVersion, AzureDatabase);

                if (result.IsSuccess)
                {
                    // The note property names are the public output shape, so scripts that read
                    // Script, NeedsExclusiveAccess or CanUndo depend on them.
                    PSObject info = new PSObject();
                    info.Properties.Add(new PSNoteProperty("Script", script));
                    info.Properties.Add(new PSNoteProperty("NeedsExclusiveAccess", needsExclusiveAccess));
                    info.Properties.Add(new PSNoteProperty("CanUndo", canUndo));
                    this.WriteObject(info);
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
