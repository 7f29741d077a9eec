/*
 * Gives deriving cmdlets an optional, nullable LoggingId Guid parameter.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Configuration.Sdk.Cmdlets
{
    public abstract class LoggingCmdletBase : WcfCmdletBase
    {
        [Parameter]
        public Guid? LoggingId { get; set; }
    }
}
