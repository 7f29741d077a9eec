
using System.Management.Automation;

namespace Obrotro.Host.Sdk.Cmdlets.Management.Commands
{
    /// <summary>
    /// Retrieves the configuration settings and capabilities of the Host Service.
    /// </summary>
    [Cmdlet("Get", "HypService", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof (Service))]
    public class GetHypServiceCommand : PropertyFilteringGetCmdletBase
    {
    }
}
