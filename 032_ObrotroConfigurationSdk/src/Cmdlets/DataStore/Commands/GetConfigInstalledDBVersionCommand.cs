/*
 * Get-ConfigInstalledDBVersion cmdlet: writes each database version the proxy reports, one
 * pipeline object per version, and picks the set with the Upgrade and Downgrade switches.
 */
using System;
using System.Management.Automation;
using Obrotro.Configuration.Sdk;

namespace Obrotro.Configuration.Sdk.Cmdlets.DataStore.Commands
{
    [Cmdlet(VerbsCommon.Get, "ConfigInstalledDBVersion")]
    [OutputType(typeof(Version))]
    public class GetConfigInstalledDBVersionCommand : WcfCmdletBase
    {
        [Parameter]
        public SwitchParameter Upgrade { get; set; }

        [Parameter]
        public SwitchParameter Downgrade { get; set; }

        protected override ReturnRecord Process()
        {
            if (Upgrade && Downgrade)
            {
                return ReturnRecord.CreateRecord(ReturnCode.InvalidParameterCombination);
            }
            Version[] versions;
            // The flags are include-current, upgrades, downgrades and unreachable. With neither
            // switch only the current version is asked for, with one switch only that direction,
            // and unreachable versions are never asked for.
            ReturnRecord result = Proxy.GetPossibleDBVersions(out versions, !Upgrade && !Downgrade, Upgrade, Downgrade, false, null);
            if (result.IsSuccess)
            {
                Array.ForEach(versions, WriteObject);
            }
            return result;
        }
    }
}
