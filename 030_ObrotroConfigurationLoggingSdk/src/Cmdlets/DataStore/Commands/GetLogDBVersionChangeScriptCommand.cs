using System;
using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.DataStore.Commands
{
    /// <summary>
    /// Powershell command to generate all the scripts
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "LogDBVersionChangeScript")]
    [OutputType(typeof(PSObject))]
    public class GetLogDBVersionChangeScriptCommand : WcfCmdletBase
    {        
        /// <summary>
        /// Gets or sets the name of the database.
        /// </summary>
        /// <value>The name of the database.</value>
        [Parameter(Mandatory = true)]
        [ValidateLength(1, 128)]
        public string DatabaseName { get; set; }

        /// <summary>
        /// Gets or sets the target version.
        /// </summary>
        /// <value>The target version.</value>
        [Parameter(Mandatory = true)]
        [ValidateNotNull]
        public Version TargetVersion { get; set; }

        /// <summary>
        /// Gets or sets the name of the data store.
        /// </summary>
        /// <value>The name of the data store.</value>
        [Parameter]
        [AllowNull]
        public string DataStore { get; set; }

        /// <summary>
        /// Processes this instance.
        /// </summary>
        /// <returns>
        /// The result of the operation
        /// </returns>
        protected override ReturnRecord Process()
        {
            string dbScript;
            bool needsExclusive, canUndo;
            // All three outputs come from one remote call, so they describe the same script for
            // this database and target version.
            var returnVal = Proxy.GetDBVersionChangeScript(out dbScript, out needsExclusive, out canUndo,
                                                           DatabaseName, TargetVersion, DataStore);
            if (returnVal.IsSuccess)
            {
                // Bundles the script with its flags so the caller can check NeedsExclusiveAccess
                // and CanUndo before running Script. Nothing is written on failure.
                var scriptObject = new PSObject();
                scriptObject.Properties.Add(new PSNoteProperty("Script", dbScript));
                scriptObject.Properties.Add(new PSNoteProperty("NeedsExclusiveAccess", needsExclusive));
                scriptObject.Properties.Add(new PSNoteProperty("CanUndo", canUndo));
                WriteObject(scriptObject);
            }

            return returnVal;
        }
    }
}
