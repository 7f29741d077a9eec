using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Management.Commands
{
    /// <summary>
    /// Powershell command to get the LogService 
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "LogService", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof(Service))]
    public class GetLogServiceCommand : PropertyFilteringGetCmdletBase
    {
    }
}
