namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    using System;
    using System.Management.Automation;
    using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities;
    using Obrotro.ConfigurationLogging.Sdk.Utility;
    using Obrotro.ConfigurationLogging.Sdk;
    using Obrotro.ConfigurationLogging.Sdk.Diagnostics;

    /// <summary>
    /// Enables the StartLogHighLevelOperation command.
    /// </summary>
    [Cmdlet(VerbsLifecycle.Start, "LogHighLevelOperation")]
    [OutputType(typeof(Shared.HighLevelOperation))]
    public class StartLogHighLevelOperationCommand : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the time at which the high level operation took place. If this parameter is left 
        /// unspecified then the server will consider the supplied time as the current server time.
        /// </summary>
        [Parameter]
        public Nullable<DateTime> StartTime { get; set; }

        /// <summary>
        /// Gets or sets the text which represents the nature of the high level operation which was performed.
        /// </summary>
        [Parameter(Mandatory = true)]
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the source of the log.
        /// </summary>
        [Parameter(Mandatory = true)]
        public string Source { get; set; }

        /// <summary>
        /// Gets or sets the nature of the HighLevelOperation: Create, Modify, Delete or Other.
        /// This parameter need not be specified in case of Other operation type.
        /// </summary>
        [Parameter]
        public Nullable<OperationType> OperationType { get; set; }

        /// <summary>
        /// Gets or sets the Type of targets of the operation
        /// </summary>
        [Parameter]
        public string[] TargetTypes { get; set; }

        /// <summary>
        /// Gets or sets a key-value mapping indicating any parameter values which are associated with this
        /// high level operation.
        /// </summary>
        [Parameter]
        public System.Collections.Hashtable Parameters { get; set; }

        /// <summary>
        /// Processes the input of this command and returns a return record.
        /// </summary>
        /// <returns>A return record based upon the success of the call.</returns>
        protected override ReturnRecord Process()
        {
            HighLevelOperation highLevelOperation;

            // Text is truncated before sending so it respects the operation text length limit. A
            // null Parameters hashtable is passed to the converter as is.
            ReturnRecord ret = Proxy.StartHighLevelOperation(
                out highLevelOperation,
                Shared.OperationTextRestrictor.TruncateString(this.Text),
                this.Source,
                this.StartTime,
                LookupConverter.HashtableToDictionary(this.Parameters),
                this.OperationType,
                this.TargetTypes);

            // The operation is written to the pipeline only on success; a failed conversion still
            // writes null.
            if (ret.IsSuccess)
            {
                this.WriteObject(HighLevelOperationConverter.ContractToSdkObject(highLevelOperation));
            }

            return ret;
        }
    }
}
