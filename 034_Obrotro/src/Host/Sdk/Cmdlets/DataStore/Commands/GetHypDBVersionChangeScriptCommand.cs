namespace Obrotro.Host.Sdk.Cmdlets.DataStore.Commands
{
    using System;
    using System.Management.Automation;

    /// <summary>
    /// This commandlet is used to Get the version change script
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "HypDBVersionChangeScript")]
    [OutputType(typeof(PSObject))]
    public class GetHypDBVersionChangeScriptCommand : WcfCmdletBase
    {
        protected override ReturnRecord Process()
        {
            bool needs;
            bool canUndo;
            string script;

            // The script is produced for DatabaseName, and NeedsExclusiveAccess and CanUndo
            // describe running it to reach TargetVersion.
            var returnRecord = this.Proxy.GetDBVersionChangeScript(
                out script, out needs, out canUndo, this.DatabaseName, this.TargetVersion, null);
            if (returnRecord.IsSuccess)
            {
                // The three out values are wrapped in a single object with named properties, so
                // callers can read Script, NeedsExclusiveAccess and CanUndo without positional
                // output.
                var psObject = new PSObject();
                psObject.Properties.Add(new PSNoteProperty("Script", script));
                psObject.Properties.Add(new PSNoteProperty("NeedsExclusiveAccess", needs));
                psObject.Properties.Add(new PSNoteProperty("CanUndo", canUndo));
                this.WriteObject(psObject);
            }

            return returnRecord;
        }

        /// <summary>
        /// Gets or sets the name of the database for which you want to generate the 
        /// upgrade or downgrade scripts.
        /// </summary>
        [ValidateLength(1, 128)]
        [Parameter(Mandatory = true)]
        public string DatabaseName { get; set; }

        /// <summary>
        /// Gets or sets the version to which you want to are upgrading/downgrading.
        /// </summary>
        [ValidateNotNull]
        [Parameter(Mandatory = true)]
        public Version TargetVersion { get; set; }
    }
}
