/*
 * Defines the Get-BrokerTagUsage cmdlet, which reads tag usage records through the shared
 * advanced-get base class. The class supplies only the remote operation name, a proxy entry point
 * and two filter parameters. Callers pick one tag by TagUid in the UniqueId set, or filter by
 * TagName in the default Filter set.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using Obrotro.Broker.Admin.SDK;
    using Obrotro.Fma.Sdk.Filtering;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(new System.Type[] {
                typeof(TagUsage)})]
    [Cmdlet("Get", "BrokerTagUsage", DefaultParameterSetName="Filter")]
    public class GetBrokerTagUsageCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName
        {
            get
            {
                return "GetTagUsage";
            }
        }
        
        // Builds a GetEntryPoint delegate bound to the proxy's GetChbTagUsage method through
        // CallProxy. Among the get cmdlets shown, only this one overrides the entry point.
        protected override GetEntryPoint GetEntryPoint
        {
            get
            {
                return this.CallProxy<GetEntryPoint>(proxy => new GetEntryPoint((proxy.GetChbTagUsage)));
            }
        }
        
        // Mandatory only in the UniqueId set, so binding it moves the call away from the default
        // Filter set. Position 1 lets it be passed without a name.
        [Parameter(Mandatory=true, ParameterSetName="UniqueId", Position=1)]
        [FilterParameter()]
        public int TagUid { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter", Position=1)]
        [FilterParameter()]
        public string TagName { get; set; }
    }
}
