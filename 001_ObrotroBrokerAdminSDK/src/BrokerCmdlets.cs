namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.ServiceModel;
    using Obrotro.Fma.Sdk.Filtering;
    using System.Management.Automation;

    [Cmdlet(VerbsCommon.Get, "BrokerConfiguredFTA", DefaultParameterSetName = "Filter")]
    [OutputType(typeof(ConfiguredFTA))]
    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerConfiguredFTACommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName { get { return "GetConfiguredFTA"; } }

        // Parameters

        [Parameter(Mandatory = true, ParameterSetName = "UniqueId")]
        [FilterParameter]
        public int Uid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int ApplicationUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String ContentType { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String ExtensionName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String HandlerDescription { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String HandlerName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String HandlerOpenArguments { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.Guid UUID { get; set; }


    }

    [Cmdlet(VerbsCommon.Get, "BrokerConnectionLog", DefaultParameterSetName = "Filter")]
    [OutputType(typeof(ConnectionLog))]
    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerConnectionLogCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName { get { return "GetConnectionLog"; } }

        // Parameters

        [Parameter(Mandatory = true, ParameterSetName = "UniqueId", Position = 1)]
        [FilterParameter]
        public Int64 Uid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter", Position = 1)]
        [FilterParameter]
        public System.String MachineName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.DateTime BrokeringTime { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String BrokeringUserName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String BrokeringUserUPN { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Nullable<ConnectionFailureReason> ConnectionFailureReason { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Nullable<bool> Disconnected { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Nullable<System.DateTime> EndTime { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Nullable<System.DateTime> EstablishmentTime { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String MachineDNSName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int MachineUid { get; set; }


    }

    [Cmdlet(VerbsCommon.Get, "BrokerController", DefaultParameterSetName = "Filter")]
    [OutputType(typeof(Controller))]
    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerControllerCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName { get { return "GetController"; } }

        // Parameters

        [Parameter(Mandatory = true, ParameterSetName = "UniqueId", Position = 1)]
        [FilterParameter]
        public int Uid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter", Position = 1)]
        [FilterParameter]
        public System.String MachineName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String ControllerVersion { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int DesktopsRegistered { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String DNSName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Nullable<System.DateTime> LastActivityTime { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Nullable<LicensingServerEvent> LastLicensingServerEvent { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Nullable<System.DateTime> LastLicensingServerEventTime { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public Nullable<System.DateTime> LastStartTime { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public LicensingGraceState LicensingGraceState { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public LicensingServerState LicensingServerState { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String Metadata { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String OSType { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String OSVersion { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String SID { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public ControllerState State { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.Guid UUID { get; set; }


    }

    [Cmdlet(VerbsCommon.Get, "BrokerDelayedHostingPowerAction", DefaultParameterSetName = "Filter")]
    [OutputType(typeof(DelayedHostingPowerAction))]
    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerDelayedHostingPowerActionCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName { get { return "GetDelayedHostingPowerAction"; } }

        // Parameters

        [Parameter(Mandatory = true, ParameterSetName = "UniqueId", Position = 1)]
        [FilterParameter]
        public Int64 Uid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter", Position = 1)]
        [FilterParameter]
        public System.String MachineName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public PowerManagementAction Action { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.DateTime ActionDueTime { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String DNSName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String HostedMachineName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public System.String HypervisorConnectionName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int HypervisorConnectionUid { get; set; }


    }


}
