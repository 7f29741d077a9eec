using System;
using System.Management.Automation;

namespace Obrotro.Host.Sdk.Cmdlets
{
    /// <summary>
    /// Base class for cmdlets that generate log output.
    /// </summary>
    public abstract class LoggingCmdletBase : WcfCmdletBase
    {
        /// <summary>
        /// The ID of the log entry from which this call was raised on the client side
        /// </summary>
        [Parameter]
        public Guid? LoggingId { get; set; }
    }
}
