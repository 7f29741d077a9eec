using System;
using System.CodeDom.Compiler;
using System.Management.Automation;
using Obrotro.Fma.Sdk.Filtering;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>Gets object(s) whose properties match the specified filter criteria.</summary>
    [OutputType(typeof(CatalogRebootSchedule))]
    [Cmdlet(VerbsCommon.Get, "BrokerCatalogRebootSchedule", DefaultParameterSetName = "Filter")]
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerCatalogRebootScheduleCommand : AdvancedGetCmdletBase
    {
        /// <summary>Name of method that gets invoked.</summary>
        protected override string RemoteOperationName => "GetCatalogRebootSchedule";

        [Parameter(ParameterSetName = "UniqueId", Mandatory = true, Position = 1)]
        [FilterParameter]
        public int Uid { get; set; }

        /// <summary>The reboot schedule name.</summary>
        [Parameter(ParameterSetName = "Filter", Position = 1)]
        [FilterParameter]
        public string Name { get; set; }

        /// <summary>Whether the reboot schedule is active.</summary>
        [Parameter(ParameterSetName = "Filter")]
        [FilterParameter]
        public bool Active { get; set; }

        /// <summary>The name of the catalog that the task is associated with.</summary>
        [Parameter(ParameterSetName = "Filter")]
        [FilterParameter]
        public string CatalogName { get; set; }

        /// <summary>The UID of the catalog that the task is associated with.</summary>
        [Parameter(ParameterSetName = "Filter")]
        [FilterParameter]
        public int CatalogUid { get; set; }

        /// <summary>Whether theschedule is enabled. Disabling a schedule allows it to be used as a template.</summary>
        [Parameter(ParameterSetName = "Filter")]
        [FilterParameter]
        public bool Enabled { get; set; }

        /// <summary>The max number of minutes after the start time that the VM can start if it couldn&#39;t start because of a maintenance mode conflict. A value of 0 means there&#39;s no limit.</summary>
        [Parameter(ParameterSetName = "Filter")]
        [FilterParameter]
        public int MaxOvertimeStartMins { get; set; }

        /// <summary>The number of minutes after the users start receiving the warning before the VMs actually restart. If actions are not specified, the VMs will not restart.</summary>
        [Parameter(ParameterSetName = "Filter")]
        [FilterParameter]
        public int RebootDuration { get; set; }

        /// <summary>The date that the schedule becomes active.</summary>
        [Parameter(ParameterSetName = "Filter")]
        [FilterParameter]
        public string StartDate { get; set; }

        /// <summary>The time that the schedule runs.</summary>
        [Parameter(ParameterSetName = "Filter")]
        [FilterParameter]
        public TimeSpan StartTime { get; set; }

        /// <summary>The interval at which the warning message is sent to the users.</summary>
        [Parameter(ParameterSetName = "Filter")]
        [FilterParameter]
        public int WarningRepeatInterval { get; set; }
    }
}
