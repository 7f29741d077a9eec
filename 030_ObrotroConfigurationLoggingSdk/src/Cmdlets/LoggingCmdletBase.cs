/*
 * Supplies the optional LoggingId that RemoveLogOperationCommand passes to its
 * DeleteOperationLogger.
 */
using System;
using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    public abstract class LoggingCmdletBase : WcfCmdletBase
    {
        [Parameter]
        public Guid? LoggingId { get; set; }
    }
}
