/*
 * Cmdlet that lists the hypervisor plugins known to the service. It asks the proxy for connection
 * type factories using the caller's current culture name, then writes each returned plugin to the
 * pipeline separately.
 */
using System.Management.Automation;

using Obrotro.Fma.Sdk.Utilities;

using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    [Cmdlet(VerbsCommon.Get, "HypHypervisorPlugin")]
    [OutputType(new System.Type[] { typeof(HypervisorPlugin) })]
    public class GetHypHypervisorPluginCommand : WcfCmdletBase
    {
        protected override ReturnRecord Process()
        {
            var culture = System.Globalization.CultureInfo.CurrentCulture.Name;
            HypervisorPlugin[] hypervisorPlugins; 
            var record = this.Proxy.GetHypervisorConnectionTypeFactories(out hypervisorPlugins, culture);

            // Nothing is written on failure or when the array is null; the record is returned
            // either way.
            if (record.Matches(HostStatus.Success) && (hypervisorPlugins != null))
            {
                foreach (HypervisorPlugin hypervisorPlugin in hypervisorPlugins)
                {
                    WriteObject(hypervisorPlugin);
                }
            }
            return record;
        }
    }
}
