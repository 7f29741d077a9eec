using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Imports desktop policy.
    /// </summary>
    [Cmdlet(VerbsData.Import, "BrokerDesktopPolicy")]
    public class ImportBrokerDesktopPolicyCommand : LoggingCmdletBase
    {
        /// <summary>
        /// The policy being imported.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, Position = (int)Position.Target1)]
        public Byte[] Policy { get; set; }


        /// <summary>
        /// If included then only that contents of the policy even if the policies has additional contents attached.
        /// </summary>
        [Parameter]
        public SwitchParameter IsBlobOnly { get; set; }


        /// <summary>
        /// Call the server side API method 
        /// </summary>
        protected override void DoProcessRecord()
        {
            // This runs once for each pipeline record, so each policy piped in is written
            // separately.
            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                byte[] translatedArguments = null;
                if (this.Policy != null)
                {
                    // Policy data is compressed before it is sent. A null Policy is passed through
                    // as null.
                    translatedArguments = Fma.Sdk.Utilities.CompressionUtil.Compress(this.Policy);
                }

                // The cmdlet name is passed along with the logging id and is recorded with the
                // change.
                ReturnRecord result = proxy.WritePolicyData(SnapIn.Version, translatedArguments, this.IsBlobOnly.IsPresent, this.LoggingId, "Import-BrokerDesktopPolicy");
                if (!result.IsSuccess)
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
    }
}
