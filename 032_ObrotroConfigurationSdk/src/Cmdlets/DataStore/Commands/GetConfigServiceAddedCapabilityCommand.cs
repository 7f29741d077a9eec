/*
 * Get-ConfigServiceAddedCapability cmdlet: fetches the capability names the service reports. When
 * the call returns Success, it writes only those names that PlugInSupportedCapabilities also
 * lists, one string each.
 */
using System.Linq;
using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.Configuration.Sdk;

namespace Obrotro.Configuration.Sdk.Cmdlets.DataStore.Commands
{
    [Cmdlet(VerbsCommon.Get, "ConfigServiceAddedCapability", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof(string))]
    public class GetConfigServiceAddedCapabilityCommand : WcfCmdletBase
    {

        protected override ReturnRecord Process()
        {
            string[] capabilities;
            ReturnRecord result = Proxy.GetServiceAddedCapability(out capabilities);
            if (result.Matches(ReturnCode.Success))
            {
                var addedCapabilities = capabilities.Intersect(PlugInSupportedCapabilities()).ToList();
                foreach (string capability in addedCapabilities)
                {
                    WriteObject(capability);
                }
            }
            return result;
        }

        protected static IEnumerable<string> PlugInSupportedCapabilities()
        {
            // With this empty list, the intersection in Process is always empty, so nothing is
            // written even on success; Intersect also drops duplicate names.
            return new string[] { };
        }
    }
}
