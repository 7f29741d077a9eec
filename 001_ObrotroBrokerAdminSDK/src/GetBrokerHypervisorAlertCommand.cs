using System;
using System.CodeDom.Compiler;
using System.Management.Automation;

using Obrotro.Fma.Sdk.Filtering;

namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet(VerbsCommon.Get, "BrokerHypervisorAlert", DefaultParameterSetName = "Filter")]
    [OutputType(typeof(HypervisorAlert))]
    public class GetBrokerHypervisorAlertCommand : AdvancedGetCmdletBase
    {
        [Parameter(ParameterSetName = "UniqueId", Mandatory = true)]
        [FilterParameter]
        public long Uid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public string HostingServerName { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public int HypervisorConnectionUid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public string Metadata { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public AlertMetric Metric { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public AlertSeverity Severity { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public DateTime Time { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public TimeSpan? TriggerInterval { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public double? TriggerLevel { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public TimeSpan? TriggerPeriod { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public double? TriggerValue { get; set; }

        protected override string RemoteOperationName
        {
            get { return "GetHypervisorAlert"; }
        }
    }
}
