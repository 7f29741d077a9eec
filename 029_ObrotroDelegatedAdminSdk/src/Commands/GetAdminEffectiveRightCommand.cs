/*
 * Writes out the rights returned by the service's effective-right query, which takes no account
 * argument. Only on success are the rights sent to the pipeline one by one, and the service's
 * return record is passed back either way.
 */
namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Cmdlets;

    /// <summary>
    /// Cmdlet for getting the effective rights for the current user.
    /// </summary>
    [OutputType(typeof(Right))]
    [Cmdlet(VerbsCommon.Get, "AdminEffectiveRight")]
    public class GetAdminEffectiveRightCommand : WcfCmdletBase
    {
        protected override ReturnRecord Process()
        {
            Right[] rights;
            var ret = this.Proxy.GetAdminEffectiveRight(out rights);

            if (ret.IsSuccess)
            {
                this.WriteObject(rights, true);
            }

            return ret;
        }
    }
}
