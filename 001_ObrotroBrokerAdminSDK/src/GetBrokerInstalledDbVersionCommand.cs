using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Gets the Broker database schema versions available.
    /// </summary>
    [OutputType(typeof(Version))]
    [Cmdlet(VerbsCommon.Get, CmdletNouns.BrokerInstalledDbVersion)]
    public class GetBrokerInstalledDbVersionCommand : WCFCmdletBase
    {
        /// <summary>
        /// Specifies that the versions available for upgrade are returned.
        /// </summary>
        [Parameter(Mandatory = false)]
        public SwitchParameter Upgrade { get; set; }

        /// <summary>
        /// Specifies that the versions available for downgrade are returned.
        /// </summary>
        [Parameter(Mandatory = false)]
        public SwitchParameter Downgrade { get; set; }

        protected override void BeginProcessing()
        {
            base.BeginProcessing();

            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            // Upgrade and Downgrade exclude each other. This throws before the try block, so it
            // surfaces as an exception and is not routed through PerformErrorAction.
            if (Upgrade && Downgrade)
                throw new ArgumentException(ErrorMessages.CannotRequestBothUpgradeAndDowngrade);

            try
            {
                // With neither switch set, the first flag asks for all versions. The final
                // argument is always false.
                ReturnRecord result = proxy.GetPossibleDbVersions(out Version[] versions, SnapIn.Version, !Upgrade && !Downgrade, Upgrade, Downgrade, false);

                if (result.IsSuccess)
                {
                    // The enumerate flag writes each Version to the pipeline on its own line
                    // instead of as a single array.
                    this.WriteObject(versions, true);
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
