namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.Management.Commands
{
    using System.Management.Automation;

    /// <summary>Cmdlet to retrieve configuration of Delegated Administration Service.</summary>
    [Cmdlet(VerbsCommon.Get, "AdminService", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof(Service))]
    public class GetAdminServiceCommand : PropertyFilteringGetCmdletBase
    {
    }
}
