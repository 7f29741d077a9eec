namespace Obrotro.Host.Sdk.Cmdlets.DataStore.Commands
{
    using System;
    using System.Management.Automation;

    /// <summary>
    /// This commandlet is used to get the installed database versions
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "HypInstalledDBVersion")]
    [OutputType(typeof(Version))]
    public class GetHypInstalledDBVersionCommand : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether the version to retrieve are the same as 
        /// the ones on which you can upgrade.
        /// </summary>
        [Parameter]
        public SwitchParameter Upgrade { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the version to retrieve are the same as 
        /// the ones to which you can downgrade.
        /// </summary>
        [Parameter]
        public SwitchParameter Downgrade { get; set; }

        protected override ReturnRecord Process()
        {
            // Upgrade and Downgrade are mutually exclusive, so asking for both is rejected before
            // any call is made.
            if (this.Upgrade && this.Downgrade)
            {
                return ReturnRecord.CreateRecord(ReturnCode.InvalidParameterCombination);
            }

            Version[] versions;
            // The first flag is true only when neither switch is given, which asks for the
            // installed versions instead of upgrade or downgrade targets.
            var returnRecord = this.Proxy.GetPossibleDBVersions(
                out versions, !this.Upgrade && !this.Downgrade, this.Upgrade, this.Downgrade, false, null);
            if (returnRecord.IsSuccess)
            {
                // Each version is written separately so the pipeline receives Version objects
                // rather than one array.
                Array.ForEach(versions, this.WriteObject);
            }

            return returnRecord;
        }
    }
}
