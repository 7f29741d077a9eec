using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Adds machine accounts from a given catalog to a given desktop group
    /// </summary>
    [OutputType(typeof(int))]
    [Cmdlet(VerbsCommon.Add, CmdletNouns.BrokerMachinesToDesktopGroup)]
    public class AddBrokerMachinesToDesktopGroupCommand : LoggingCmdletBase
    {
        /// <summary>
        /// The catalog to add machines from
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, Position = (int)Position.Target1)]
        public Catalog Catalog { get; set; }

        /// <summary>
        /// The desktop group to add to
        /// </summary>
        [Parameter(Mandatory = true, Position = (int)Position.Target2)]
        public DesktopGroup DesktopGroup { get; set; }

        /// <summary>
        /// Number of members to add
        /// </summary>
        [Parameter(Mandatory = true, Position = (int)Position.Target3)]
        public Int32 Count { get; set; }

        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result = proxy.AddMachinesToDesktopGroup(
                    out int membersAdded,
                    ((IReferenceableSdkObject)this.Catalog).GenSdkObjectReference(), 
                    ((IReferenceableSdkObject)this.DesktopGroup).GenSdkObjectReference(), this.Count, this.LoggingId);

                // The count is written before the result is checked, so a partial add still
                // reports how many machines joined before the error.
                this.WriteObject(membersAdded);

                if (!result.IsSuccess)
                {
                    SdkErrorRecord error = this.ErrorRecordForReturnRecord(result);
                    PerformErrorAction(error);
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
