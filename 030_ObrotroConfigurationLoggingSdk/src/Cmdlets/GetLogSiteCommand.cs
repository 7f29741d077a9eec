/*
 * Fetches the logging site from the service proxy and, if the call succeeds, writes it to the
 * pipeline in SDK form, returning the call's status record either way.
 */
using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities;
using Obrotro.ConfigurationLogging.Shared;
using System.Security.Permissions;
using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    [Cmdlet("Get", "LogSite")]
    [OutputType(typeof(Shared.Site))]
    public class GetLogSiteCommand: WcfCmdletBase
    {
        protected override ReturnRecord Process()
        {
            Site loggingsite;
            ReturnRecord returnValue = Proxy.GetSite(out loggingsite);

            // On failure nothing is written and the out site is ignored.
            if (returnValue.IsSuccess)
            {
                WriteObject(SiteConverter.ContractToSdkObject(loggingsite));
            }

            return returnValue;
        }
    }
}
