/*
 * Get-LogHighLevelOperation takes all of its querying and output from CommonGetCmdletBase. The
 * properties here are extra criteria marked FilterParameter for that query. Each returned record
 * is reshaped in PerformClientSideConversion before it reaches the pipeline.
 */
using System;
using System.Management.Automation;
using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities;
using Obrotro.ConfigurationLogging.Shared;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "LogHighLevelOperation")]
    [OutputType(typeof(HighLevelOperation))]
    public class GetLogHighLevelOperationCommand : CommonGetCmdletBase
    {
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public Guid Id { get; set; }

        [FilterParameter]
        [Parameter(Mandatory = false)]
        public string Text { get; set; }

        [Parameter(Mandatory = false)]
        [FilterParameter]
        public DateTime? StartTime { get; set; }

        [Parameter(Mandatory = false)]
        [FilterParameter]
        public string Source { get; set; }

        [Parameter(Mandatory = false)]
        [FilterParameter]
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

        [Parameter]
        [FilterParameter]
        public OperationType? OperationType { get; set; }

        [Parameter]
        [FilterParameter]
        public string TargetType { get; set; }

        /// <summary>
        /// Runs the base time conversion in place first, then replaces each element with the SDK
        /// form from HighLevelOperationConverter.ContractToSdkObject. Every element must be a
        /// HighLevelOperation, or the cast throws InvalidCastException.
        /// </summary>
        protected override object[] PerformClientSideConversion(object[] values)
        {
            base.PerformClientSideConversion(values);
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = HighLevelOperationConverter.ContractToSdkObject((HighLevelOperation)values[i]);
            }

            return values;
        }
    }
}
