/*
 * Get-ConfigDBVersionChangeScript cmdlet: asks the proxy for the script that moves the named
 * database to TargetVersion, with a null data store. On success it emits one object that bundles
 * the script with the exclusive-access and undo flags the service returned.
 */
using System;
using System.Management.Automation;
using Obrotro.Configuration.Sdk;

namespace Obrotro.Configuration.Sdk.Cmdlets.DataStore.Commands
{
    [Cmdlet(VerbsCommon.Get, "ConfigDBVersionChangeScript")]
    [OutputType(typeof(PSObject))]
    public class GetConfigDBVersionChangeScriptCommand : WcfCmdletBase
    {
        [Parameter(Mandatory = true)]
        [ValidateLength(1, 128)]
        public string DatabaseName { get; set; }

        [Parameter(Mandatory = true)]
        [ValidateNotNull]
        public Version TargetVersion { get; set; }

        protected override ReturnRecord Process()
        {
            string script;
            bool needsExclusive;
            bool canUndo;
            ReturnRecord result = Proxy.GetDBVersionChangeScript(out script, out needsExclusive, out canUndo, DatabaseName, TargetVersion, null);
            if (result.IsSuccess)
            {
                // A PSObject with note properties lets the three out values travel as one pipeline
                // record with named fields.
                PSObject psObject = new PSObject();
                psObject.Properties.Add(new PSNoteProperty("Script", script));
                psObject.Properties.Add(new PSNoteProperty("NeedsExclusiveAccess", needsExclusive));
                psObject.Properties.Add(new PSNoteProperty("CanUndo", canUndo));
                WriteObject(psObject);
            }
            return result;
        }
    }
}
