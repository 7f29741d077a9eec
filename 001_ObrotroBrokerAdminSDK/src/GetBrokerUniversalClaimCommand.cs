/*
 * Defines the Get-BrokerUniversalClaim cmdlet, which queries universal claims through the
 * advanced-get base class using the GetUniversalClaim operation. One claim is selected by the
 * mandatory Claim in the UniqueId set. Otherwise the default Filter set allows an optional
 * VirtualSid filter.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using Obrotro.Broker.Admin.SDK;
    using Obrotro.Fma.Sdk.Filtering;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(new System.Type[] {
                typeof(UniversalClaim)})]
    [Cmdlet("Get", "BrokerUniversalClaim", DefaultParameterSetName="Filter")]
    public class GetBrokerUniversalClaimCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName
        {
            get
            {
                return "GetUniversalClaim";
            }
        }
        
        // Has no Position, so -Claim must be named, and binding it selects the UniqueId set.
        [Parameter(Mandatory=true, ParameterSetName="UniqueId")]
        [FilterParameter()]
        public string Claim { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string VirtualSid { get; set; }
    }
}
