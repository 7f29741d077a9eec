/*
 * Fetches the capability names the service reports and writes out only those that
 * PlugInSupportedCapabilities also lists, one name per pipeline object.
 */
namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.DataStore.Commands
{
	using System.Collections.Generic;
	using System.Management.Automation;
    using System.Linq;

    [Cmdlet(VerbsCommon.Get, "AdminServiceAddedCapability", DefaultParameterSetName = "AllScripts"), OutputType(typeof(string))]
    public class GetAdminServiceAddedCapabilityCommand : WcfCmdletBase
    {
        protected override ReturnRecord Process()
        {
			string[] capabilities;

			ReturnRecord result = Proxy.GetServiceAddedCapability(out capabilities);

			if (result.Matches(ReturnCode.Success))
            {
                // Intersect also drops duplicate names, so each capability is written at most
                // once.
                List<string> result2 = capabilities.Intersect(PlugInSupportedCapabilities()).ToList();
                foreach (string capability in result2)
                {
				    WriteObject(capability);
                }
			}
			return result;
        }

        /// <summary>
        /// The allowed set of names; a capability from the service is written only if it appears
        /// here.
        /// </summary>
        protected static IEnumerable<string> PlugInSupportedCapabilities()
        {
            var array = new string[] { };
            return array;
        }
    }
}
