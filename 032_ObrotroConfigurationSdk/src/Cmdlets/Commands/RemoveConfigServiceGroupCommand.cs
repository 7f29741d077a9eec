/*
 * Defines a cmdlet that removes one service group. It passes the group's Guid and an optional
 * logging id to the proxy, and returns the proxy's result record without writing anything to the
 * pipeline.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    [Cmdlet(VerbsCommon.Remove, "ConfigServiceGroup")]
    [OutputType(typeof(void))]
    public class RemoveConfigServiceGroupCommand : WcfCmdletBase
    {
        #region Parameter set 'ByServiceGroupUid'

        /// <summary>
        /// Can be bound from the ServiceGroupUid property of a piped object.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public Guid ServiceGroupUid { get; set; }

        #endregion

        #region Common parameters

        [Parameter]
        public Guid? LoggingId { get; set; }

        #endregion

        protected override ReturnRecord Process()
        {
            var result = Proxy.RemoveConfigServiceGroup(ServiceGroupUid, LoggingId);
            return result;
        }
    }
}
