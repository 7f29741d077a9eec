/*
 * Defines a cmdlet that changes the address of one registered service instance through the proxy.
 * It writes the updated instance to the pipeline only when PassThru is given and the call
 * succeeds.
 */
using System.Management.Automation;
using Obrotro.Configuration.Sdk.Cmdlets.Registration.Commands;
using Obrotro.Configuration.Sdk.Utility;

namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    [Cmdlet(VerbsCommon.Set, "ConfigRegisteredServiceInstance")]
    [OutputType(typeof(ServiceInstance))]
    public class SetConfigRegisteredServiceInstanceCommand : WcfCmdletBase
    {
        #region Parameter set 'Update'

        [ValidateNotNull]
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [StringToGuidConverter]
        public System.Guid ServiceInstanceUid { get; set; }

        /// <summary>
        /// PowerShell rejects addresses shorter than 1 or longer than 500 characters before Process
        /// runs.
        /// </summary>
        [ValidateLength(1, 500)]
        [Parameter(Mandatory = true)]
        public string Address { get; set; }

        #endregion

        #region Common parameters

        [Parameter]
        public SwitchParameter PassThru { get; set; }

        [Parameter]
        public System.Guid? LoggingId { get; set; }

        #endregion

        protected override ReturnRecord Process()
        {
            ServiceInstance result;
            // PassThru is also passed to the proxy, but result is written only after the success
            // check below.
            var ret = Proxy.SetServiceInstance(out result, PassThru.ToBool(), ServiceInstanceUid, Address, true, LoggingId);
            if (ret.IsSuccess)
            {
                if (PassThru.ToBool())
                {
                    WriteObject(result);
                }
            }
            // The record is returned whether or not the call succeeded.
            return ret;
        }
    }
}
