/*
 * Defines the Get-BrokerTelemetryData cmdlet, which fetches telemetry records through the
 * advanced-get base class under the GetTelemetryData operation. All three filter parameters are
 * optional and belong to the single Filter set, so the cmdlet can run with no arguments at all.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using Obrotro.Broker.Admin.SDK;
    using Obrotro.Fma.Sdk.Filtering;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(new System.Type[] {
                typeof(TelemetryData)})]
    [Cmdlet("Get", "BrokerTelemetryData", DefaultParameterSetName="Filter")]
    public class GetBrokerTelemetryDataCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName
        {
            get
            {
                return "GetTelemetryData";
            }
        }
        
        // Nullable, so a registration time that was not given is null rather than a default
        // DateTime.
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Nullable<System.DateTime> RegistrationTime { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string SID { get; set; }
        
        // A plain Int64, so a Uid that was not given holds 0.
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Int64 Uid { get; set; }
    }
}
