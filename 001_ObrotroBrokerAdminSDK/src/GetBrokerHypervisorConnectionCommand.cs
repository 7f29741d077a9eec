using System;
using System.CodeDom.Compiler;
using System.Management.Automation;

using Obrotro.Fma.Sdk.Filtering;

namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet(VerbsCommon.Get, "BrokerHypervisorConnection", DefaultParameterSetName = "Filter")]
    [OutputType(typeof(HypervisorConnection))]
    public class GetBrokerHypervisorConnectionCommand : AdvancedGetCmdletBase
    {
        [Parameter(ParameterSetName = "UniqueId", Mandatory = true, Position = 1)]
        [FilterParameter]
        public int Uid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false, Position = 1)]
        [FilterParameter]
        public string Name { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public bool? ExplicitPreferredController { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public int? ExtraSpinUpTimeSecs { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public string FaultReason { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public string FaultState { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public TimeSpan? FaultStateDuration { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public Guid HypHypervisorConnectionUid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public string HypHypervisorType { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public bool IsReady { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public int MachineCount { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public int? MaxAbsoluteActiveActions { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public int? MaxAbsoluteNewActionsPerMinute { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public int? MaxAbsolutePvdPowerActions { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public int? MaxPercentageActiveActions { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public int? MaxPvdPowerActionsPercentageOfDesktops { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public string Metadata { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public string PreferredController { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public HypervisorConnectionState State { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public DateTime? TimeFaultStateEntered { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public Guid? ZoneExternalUid { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public bool? ZoneHealthy { get; set; }

        [Parameter(ParameterSetName = "Filter", Mandatory = false)]
        [FilterParameter]
        public Guid? ZoneUid { get; set; }

        protected override string RemoteOperationName
        {
            get { return "GetHypervisorConnection"; }
        }

    }
}
