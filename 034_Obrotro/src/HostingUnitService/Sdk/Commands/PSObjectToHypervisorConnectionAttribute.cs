/*
 * Converts a PowerShell-wrapped object into a HypervisorConnection when a property or field marked
 * with this attribute is bound. An existing HypervisorConnection is passed through. A PSObject
 * must carry eight named properties whose non-null values have the exact listed runtime types
 * before a new HypervisorConnection is built from its properties. Every other input is returned
 * unchanged for PowerShell's normal binding.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

using Obrotro.Host.Sdk;
using Obrotro.Fma.Sdk.Utilities;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    [CLSCompliant(false)]
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PSObjectToHypervisorConnectionAttribute : ArgumentTransformationAttribute
    {
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            // Lists the required property names with the exact runtime type each value must have.
            // ConnectionType must be the enum type itself, so an int or string holding the same
            // value fails the check.
            Dictionary<string, Type> propertiesToCheck = new Dictionary<string, Type> {
                {"HypervisorConnectionUid", typeof(Guid)}, 
                {"HypervisorConnectionName", typeof(string)},
                {"ConnectionType", typeof(ConnectionType)},
                {"HypervisorAddress", typeof(string[])},
                {"PluginId", typeof(string)},
                {"UserName", typeof(string)},
                {"Persistent", typeof(bool)},
                {"SupportsPvsVMs", typeof(bool)},
            };

            PSObject psobject = inputData as PSObject;
            // A bare HypervisorConnection is returned as is. A PSObject wrapping one fails this
            // test and goes through the property check instead.
            if (inputData is HypervisorConnection)
            {
                return inputData;
            }
            if (psobject != null)
            {
                PSMemberInfoCollection<PSPropertyInfo> properties = psobject.Properties;
                bool areAllPropertiesPresent = true;
                foreach (KeyValuePair<string, Type> propertyInfo in propertiesToCheck)
                {
                    // This uses an exact type comparison, and a null property value counts
                    // as a mismatch.
                    if ((properties.Match(propertyInfo.Key).Count == 0) || (properties[propertyInfo.Key].Value == null) || (properties[propertyInfo.Key].Value.GetType() != propertyInfo.Value))
                    {
                        areAllPropertiesPresent = false;
                        break;
                    }
                }
                // The flag stays true only if no entry broke the loop. For example, a
                // HypervisorAddress held as a single string rather than a string[] clears it, and
                // the input is returned unchanged.
                if (areAllPropertiesPresent)
                {

                        HypervisorConnection hypervisorconnection = new HypervisorConnection
                        {
                            HypervisorAddress = (string[])(properties["HypervisorAddress"].Value),
                            UserName = (properties["UserName"].Value).ToString(),
                            ConnectionType = (ConnectionType)(properties["ConnectionType"].Value),
                            HypervisorConnectionUid = (Guid)(properties["HypervisorConnectionUid"].Value),
                            HypervisorConnectionName = (properties["HypervisorConnectionName"].Value).ToString(),
                            PluginId = (properties["PluginId"].Value).ToString(),
                            Persistent = (bool)(properties["Persistent"].Value),
                            SupportsPvsVMs = (bool)(properties["SupportsPvsVMs"].Value),
                            SupportsLocalStorageCaching = (bool)properties["SupportsLocalStorageCaching"].Value,
                        };
                        return hypervisorconnection;

                }
            }
            // Non-PSObject values, and PSObjects that fail a check, reach here unchanged.
            return inputData;

        }
    }
}
