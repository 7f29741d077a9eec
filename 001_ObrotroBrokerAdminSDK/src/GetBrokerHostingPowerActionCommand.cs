namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using System.Linq;
    using Obrotro.Fma.DBA.SqlSupport;
    using Obrotro.Fma.DBA;
    using Obrotro.Fma.Sdk.Filtering;
    using GpDocument.XmlConfigDocument;
    using GpDocument;
    using Obrotro.Fma.Sdk;
    using System.CodeDom.Compiler;

    /// <summary>
    /// <para type="synopsis">
    /// Performs a search of history and the queue to retrieve objects based on property comparison to the specified criteria.
    /// </para>
    /// <para type="description">
    /// The Get-BrokerHostingPowerAction cmdlet retrieves one or more objects from history and the queue that contains the state of all current and completed power actions, and returns one or more HostingPowerAction objects. By default, this cmdlet retrieves all objects. You can use the MaxRecordCount parameter to limit the number of objects returned.
    /// <br />
    /// <br />
    /// You can use parameters to filter the output based on property values. To filter a collection of objects based on a property not made available by this cmdlet, pipe the collection of objects to Where-Object. Where-Object supports logical and mathematical operators that are not provided by this cmdlet.
    /// </para>
    /// <example>
    /// <code>
    /// PS&gt; Get-BrokerHostingPowerAction -State Queued
    /// </code>
    /// <para>This command retrieves an array of objects where the queue state is set to Queued. It uses the State filter parameter to take advantage of the filtering support available with the Get-BrokerHostingPowerAction cmdlet.</para>
    /// </example>
    /// </summary>
    [OutputType(typeof(HostingPowerAction))]
    [Cmdlet(VerbsCommon.Get, "BrokerHostingPowerAction", DefaultParameterSetName = "Filter")]
    [GeneratedCode(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerHostingPowerActionCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName { get { return "GetHostingPowerAction"; } }
        #region Filter Parameters
        [FilterParameter()]
        [Parameter(ParameterSetName = "UniqueId",
            Mandatory = true,
            Position = 1)]
        public long Uid { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false,
            Position = 1)]
        public string MachineName { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public PowerManagementAction Action { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public Nullable<DateTime> ActionCompletionTime { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public Nullable<DateTime> ActionStartTime { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public int ActualPriority { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public int BasePriority { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public string DNSName { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public string FailureReason { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public string HostedMachineId { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public string HostedMachineName { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public string HypervisorConnectionName { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public int HypervisorConnectionUid { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public Guid HypHypervisorConnectionUid { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public string Metadata { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public PowerActionPriority Origin { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public DateTime RequestTime { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public string Sid { get; set; }

        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
            Mandatory = false)]
        public PowerActionState State { get; set; }

        #endregion
    }
}
