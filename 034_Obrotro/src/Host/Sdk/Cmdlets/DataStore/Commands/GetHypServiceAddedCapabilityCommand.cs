/*
 * Lists the capabilities the back end reports as service-added, keeping only those this plug-in
 * supports. Process gets the names from the proxy and, on success, intersects them with the two
 * added-capability lists joined by PlugInSupportedCapabilities. Each remaining name is written to
 * the pipeline, and the proxy's record is returned unchanged.
 */
namespace Obrotro.Host.Sdk.Cmdlets.DataStore.Commands
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;

    using Obrotro.Host.Definitions;

    /// <summary>
    /// This commandlet is used to Get the Service added tlb capability
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "HypServiceAddedCapability", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof(string))]
    public class GetHypServiceAddedCapabilityCommand : WcfCmdletBase
    {
        protected override ReturnRecord Process()
        {
            string[] serviceCapabilities;
            var returnRecord = this.Proxy.GetServiceAddedCapability(out serviceCapabilities);
            if (returnRecord.Matches(ReturnCode.Success))
            {
                // Intersect drops duplicates and keeps the order of serviceCapabilities, so {A, B,
                // A} against {A} yields a single A.
                var capabilities =
                    serviceCapabilities.Intersect(PlugInSupportedCapabilities())
                                       .ToList();
                foreach (var capability in capabilities)
                {
                    this.WriteObject(capability);
                }
            }

            return returnRecord;
        }

        protected static IEnumerable<string> PlugInSupportedCapabilities()
        {
            return Capabilities.CorkAddedCapabilities.Concat(Capabilities.IbizaAddedCapabilities);
        }
    }
}
