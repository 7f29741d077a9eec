namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Cmdlets;

    /// <summary>
    /// Class to implement get-admin-revision command
    /// </summary>
    [OutputType(typeof(int))]
    [Cmdlet(VerbsCommon.Get, "AdminRevision")]
    public class GetAdminRevisionCommand : WcfCmdletBase
    {
        /// <summary>
        /// Per command behavior.
        /// </summary>
        /// <returns><see cref="Obrotro.DelegatedAdmin.Sdk.ReturnRecord"/> for the command execution</returns>
        protected override ReturnRecord Process()
        {
            int revision;
            var ret = this.Proxy.GetAdminRevision(out revision);

            if (ret.IsSuccess)
            {
                // Only written on success; on failure the revision value is not emitted.
                this.WriteObject(revision);
            }

            return ret;
        }
    }
}
