
using System.Management.Automation;

namespace Obrotro.Configuration.Sdk.Cmdlets.Management.Commands
{
    /// <summary>
    /// Retrieves the configuration settings and capabilities of the Configuration Service.
    /// </summary>
    [Cmdlet("Get", "ConfigService", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof (Service))]
    public class GetConfigServiceCommand : PropertyFilteringGetCmdletBase
    {
    }
}
