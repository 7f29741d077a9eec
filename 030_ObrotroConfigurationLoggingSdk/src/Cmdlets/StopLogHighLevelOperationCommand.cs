namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    using System;
    using System.Management.Automation;
    using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities;
    using Obrotro.ConfigurationLogging.Sdk.Utility;

    /// <summary>
    /// Enables the StopLogHighLevelOperation command.
    /// </summary>
    [Cmdlet(VerbsLifecycle.Stop, "LogHighLevelOperation")]
    public class StopLogHighLevelOperationCommand : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the identifier of the high level operation to mark as complete..
        /// </summary>
        [Parameter(Mandatory = true)]
        public string HighLevelOperationId { get; set; }

        /// <summary>
        /// Gets or sets the optionally specified time of completion.
        /// </summary>
        [Parameter]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the specified high level operation has completed sucessfully.
        /// </summary>
        [Parameter(Mandatory = true)]
        public bool IsSuccessful { get; set; }
        
        /// <summary>
        /// Processes the input of this command and returns a return record.
        /// </summary>
        /// <returns>A return record based upon the success of the call.</returns>
        protected override ReturnRecord Process()
        {
            // EndTime goes to the server unconverted, keeping whatever DateTimeKind it came in
            // with.
            return Proxy.StopHighLevelOperation(this.HighLevelOperationId, this.EndTime, this.IsSuccessful);
        }
    }
}
