namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets
{
    using System;
    using System.Management.Automation;

    /// <summary>
    /// Base class for write commands that support logging.
    /// </summary>
    public abstract class LoggingCmdletBase : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets a value that identifies the logging task. If it is null then no logging results.
        /// </summary>
        [Parameter]       
        public Guid? LoggingId { get; set; }
    }
}
