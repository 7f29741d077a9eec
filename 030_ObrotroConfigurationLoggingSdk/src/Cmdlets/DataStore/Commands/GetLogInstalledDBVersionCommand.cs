using System;
using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.DataStore.Commands
{
    /// <summary>
    /// Powershell command to fetch the installed log database version
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "LogInstalledDBVersion")]
    [OutputType(typeof(Version))]
    public class GetLogInstalledDBVersionCommand : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the upgrade.
        /// </summary>
        /// <value>The upgrade.</value>
        [Parameter]
        public SwitchParameter Upgrade { get; set; }

        /// <summary>
        /// Gets or sets the downgrade.
        /// </summary>
        /// <value>The downgrade.</value>
        [Parameter]
        public SwitchParameter Downgrade { get; set; }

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
            // -upgrade and -downgrade are mutually exclusive
            if (Upgrade && Downgrade)
            {
                // Returns before any remote call, so an invalid combination never reaches the
                // service.
                return ReturnRecord.CreateRecord(ReturnCode.InvalidParameterCombination);
            }

            Version[] dbVersion;

            // If -upgrade is present, then fetch list of upgradeable DB Schema versions, or
            // if -downgrade is present, then fetch list of downgadeable DB Schema versions
            // else fetch list of Current  DB Schema version
            var returnVal = Proxy.GetPossibleDBVersions(out dbVersion, !Upgrade && !Downgrade,
                                                        Upgrade, Downgrade, false,
                                                        DataStore);

            if (returnVal.IsSuccess)
            {
                // Each version is written separately. Nothing is written when the call fails.
                Array.ForEach(dbVersion, WriteObject);
                return returnVal;
            }

            return returnVal;
        }
    }
}
