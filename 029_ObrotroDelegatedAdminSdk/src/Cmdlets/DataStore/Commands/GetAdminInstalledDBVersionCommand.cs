/*
 * Lists database versions from the service. With no switch it returns the current version, with
 * -Upgrade the upgrade targets, and with -Downgrade the downgrade targets. Each version is written
 * as a separate pipeline object.
 */
namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.DataStore.Commands
{
	using System;
	using System.Management.Automation;

    [Cmdlet(VerbsCommon.Get, "AdminInstalledDBVersion"),
     OutputType(typeof(Version))]
    public class GetAdminInstalledDBVersionCommand : WcfCmdletBase
    {
		[Parameter]
        public SwitchParameter Upgrade { get; set; }

		[Parameter]
        public SwitchParameter Downgrade { get; set; }

		protected override ReturnRecord Process()
		{
			// Both switches together are rejected before any service call is made.
			if (Upgrade && Downgrade)
			{
				return ReturnRecord.CreateRecord(ReturnCode.InvalidParameterCombination);
			}

			Version[] versions;

			ReturnRecord result = Proxy.GetPossibleDBVersions(
				out versions,
				!Upgrade && !Downgrade,
				Upgrade,
				Downgrade,
				false,
				null);

			if (result.IsSuccess)
			{
				Array.ForEach(versions, WriteObject);
			}
			return result;
		}
    }
}
