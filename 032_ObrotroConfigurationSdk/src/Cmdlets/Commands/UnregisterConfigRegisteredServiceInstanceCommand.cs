/*
 * Defines a cmdlet that unregisters one registered service instance by its Guid. It forwards the
 * Guid and an optional logging id to the proxy and returns the proxy's result record, writing
 * nothing to the pipeline.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    [Cmdlet(VerbsLifecycle.Unregister, "ConfigRegisteredServiceInstance")]
    [OutputType(typeof(void))]
    public class UnregisterConfigRegisteredServiceInstanceCommand : WcfCmdletBase
    {
        #region Parameter set 'ByServiceInstanceUid'

        /// <summary>
        /// Can be bound from the ServiceInstanceUid property of a piped object.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public Guid ServiceInstanceUid { get; set; }

        #endregion

        #region Common parameters

        [Parameter]
        public Guid? LoggingId { get; set; }

        #endregion

        protected override ReturnRecord Process()
        {
            var result = Proxy.UnregisterRegisteredServiceInstance(ServiceInstanceUid, LoggingId);
            return result;
        }
    }
}
