using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.DataStore.Commands
{
    /// <summary>
    /// Powershell command to fetch the current service added capabilites 
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "LogServiceAddedCapability", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof(string))]
    public class GetLogServiceAddedCapabilityCommand : WcfCmdletBase
    {

        /// <summary>
        /// Processes this instance.
        /// </summary>
        /// <returns>
        /// The result of the operation
        /// </returns>
        protected override ReturnRecord Process()
        {
            string[] capabilities;
            var returnVal = Proxy.GetServiceAddedCapability(out capabilities);

            // The list of intersecting elements is the
            // list of the capabilites that the log service and plugin both support.
            if (returnVal.Matches(ReturnCode.Success))
            {
                // Output is limited to capabilities that both the service and this plugin support.
                // Intersect also drops duplicates. For example, a service list of
                // {"MultipleDataStore", "Other"} yields only "MultipleDataStore".
                var supportedCapabilities = new List<string>(capabilities.Intersect(PlugInSupportedCapabilities()));
                foreach (var capability in supportedCapabilities)
                {
                    WriteObject(capability);
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Plugs the in supported capabilities.
        /// </summary>
        /// <returns>The list of capabilities that the log plugin supports</returns>
        protected static IEnumerable<string> PlugInSupportedCapabilities()
        {
            // This list is the plugin's side of the negotiation. A capability the service reports
            // is hidden unless it is named here.
            return new ReadOnlyCollection<string>(new List<string> { "EnhancedDataStoreCmdlet", "MultipleDataStore"});
        }
    }
}
