/*
 * Defines a PowerShell Get cmdlet for low-level operation records, with each settable property
 * marked as a filter parameter. After results are fetched, the override converts every returned
 * contract object in place into its SDK form before output.
 */
using System;
using System.Management.Automation;
using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities;
using Obrotro.ConfigurationLogging.Shared;
using System.Security.Permissions;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    [Cmdlet("Get", "LogLowLevelOperation")]
    [OutputType(typeof(LowLevelOperation))]
    public class GetLogLowLevelOperationCommand : CommonGetCmdletBase
    {
        [FilterParameter]
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public Guid Id { get; set; }

        [FilterParameter]
        [Parameter(Mandatory = false)]
        public Guid HighLevelOperationId { get; set; }

        /// <summary>
        /// Unlike EndTime, StartTime is not nullable, so when it is not passed it holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        [FilterParameter]
        [Parameter(Mandatory = false)]
        public DateTime StartTime { get; set; }

        [FilterParameter]
        [Parameter(Mandatory = false)]
        public DateTime? EndTime { get; set; }

        [Parameter(Mandatory = false)]
        [FilterParameter]
        public bool? IsSuccessful { get; set; }

        [Parameter(Mandatory = false)]
        [FilterParameter]
        public string User { get; set; }

        [Parameter(Mandatory = false)]
        [FilterParameter]
        public string AdminMachineIP { get; set; }

        [FilterParameter]
        [Parameter(Mandatory = false)]
        public string Text { get; set; }

        [Parameter(Mandatory = false)]
        [FilterParameter]
        public string Source { get; set; }

        [FilterParameter]
        [Parameter(Mandatory = false)]
        public string SourceSdk { get; set; }

        [Parameter]
        [FilterParameter]
        public Shared.OperationType? OperationType { get; set; }

        [Parameter]
        [FilterParameter]
        public string TargetType { get; set; }

        /// <summary>
        /// Runs the base conversion first but ignores its return value, then overwrites each array
        /// slot with the converted object. Every element must be a LowLevelOperation or the cast
        /// throws InvalidCastException. An empty array passes through unchanged.
        /// </summary>
        protected override object[] PerformClientSideConversion(object[] values)
        {
            base.PerformClientSideConversion(values);

            for (int i = 0; i < values.Length; ++i)
            {
                values[i] = Utilities.LowLevelOperationConverter.ContractToSdkObject((LowLevelOperation)values[i]);
            }

            return values;
        }
    }
}
