/*
 * Fetches the single site record from the server and writes it as one object. The base WriteObject
 * drops a null site, and a failed call outputs nothing and is raised by the base class.
 */
namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    using System.Management.Automation;

    [Cmdlet(VerbsCommon.Get, "ConfigSite")]
    [OutputTypeAttribute(typeof(Site))]
    public class GetConfigSiteCommand : WcfCmdletBase
    {
        /// <summary>
        /// Outputs the site
        /// </summary>
        /// <returns>
        /// The <see cref="ReturnRecord"/>.
        /// </returns>
        protected override ReturnRecord Process()
        {
            Site site;
            ReturnRecord result = this.Proxy.GetSite(out site);
            if (result.IsSuccess)
            {
                this.WriteObject(site);
            }

            return result;
        }
    }
}
