using System.Management.Automation;
using System.CodeDom.Compiler;
using Obrotro.Fma.Sdk.Filtering;
using Obrotro.Fma.Sdk.ODataService;


namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    ///     The status of a HypervisorConnection.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BrokerHypervisorConnectionStatus", DefaultParameterSetName="Filter")]
    [OutputType(typeof(HypervisorConnectionStatus))]
    [GeneratedCode("SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerHypervisorConnectionStatusCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName
        {
            get { return "GetHypervisorConnectionStatus"; }
        }




    }
}
