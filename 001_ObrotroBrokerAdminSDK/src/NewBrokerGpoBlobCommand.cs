/*
 * Creates a GPO blob through the broker admin service and writes it to the pipeline.
 * DoProcessRecord passes null to CallProxy, and CallProxyLogic makes the remote call with the
 * proxy it receives, turning failed results and exceptions into error records.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;

    [OutputType(typeof(GpoBlob))]
    [Cmdlet("New", "BrokerGpoBlob")]
    public class NewBrokerGpoBlobCommand: LoggingCmdletBase
    {
                [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true)]
        public string Description { get; set; }
        
        /// <summary>
        /// Only IsPresent is sent, so leaving the switch off sends false.
        /// </summary>
        [Parameter(Mandatory=false)]
        public SwitchParameter IsSiteBlob { get; set; }

                protected override void DoProcessRecord()
        {
            CallProxy(null);
        }


        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord retval;
                GpoBlob SdkReturnObjectParam_OPC;
                retval = proxy.NewChbGpoBlob( out SdkReturnObjectParam_OPC , SnapIn.Version , this.IsSiteBlob.IsPresent , this.Description , this.LoggingId, "New-BrokerGpoBlob" );
                // The out blob is written only on success; otherwise the returned record is
                // converted into an error record.
                if (retval.IsSuccess)
                {
                    this.WriteObject( SdkReturnObjectParam_OPC );
                    
                }
                else
                {
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(retval));
                }
            }
            catch (PipelineStoppedException)
            {
                // Rethrown so that stopping the pipeline is not reported as an SDK error by the
                // general catch below.
                throw;
            }
            catch (Exception ex)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(ex));
            }
        }
        }
}
