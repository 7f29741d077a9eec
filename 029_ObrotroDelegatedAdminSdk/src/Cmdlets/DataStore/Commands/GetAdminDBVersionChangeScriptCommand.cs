/*
 * Asks the service for the script that moves the named database to TargetVersion, then emits one
 * object holding that script together with its exclusive-access and undo flags.
 */
namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.DataStore.Commands
{
	using System;
	using System.Management.Automation;

    [Cmdlet(VerbsCommon.Get, "AdminDBVersionChangeScript"),
     OutputType(typeof(PSObject))]
    public class GetAdminDBVersionChangeScriptCommand : WcfCmdletBase
    {
		[Parameter(Mandatory = true), ValidateLength(1, 128)]
        public string DatabaseName { get; set; }

		[Parameter(Mandatory = true), ValidateNotNull]
        public Version TargetVersion { get; set; }

		protected override ReturnRecord Process()
		{
			string script;
			bool needsExclusive;
			bool canUndo;

			// Null is passed as the data store, and the three out values are read only when the
			// record reports success.
			ReturnRecord result = Proxy.GetDBVersionChangeScript(out script, out needsExclusive, out canUndo, DatabaseName, TargetVersion, null);

			if (result.IsSuccess)
			{
				var item = new PSObject();
				item.Properties.Add(new PSNoteProperty("Script", script));
				item.Properties.Add(new PSNoteProperty("NeedsExclusiveAccess", needsExclusive));
				item.Properties.Add(new PSNoteProperty("CanUndo", canUndo));
				WriteObject(item);
			}
			return result;
		}
    }
}
