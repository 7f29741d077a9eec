/*
 * Converts a PowerShell-wrapped object into a HostingUnit when a property or field marked with
 * this attribute is bound. Transform hands back a value that is already a HostingUnit untouched.
 * For a PSObject it checks nine named properties for presence, non-null values and exact runtime
 * types, and builds a new HostingUnit from them only if every check passes. Any other input is
 * returned unchanged so PowerShell's normal binding can convert or reject it.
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
    public sealed class PSObjectToHostingUnitAttribute : ArgumentTransformationAttribute
    {
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            // Each property name maps to the exact runtime type it must hold. The dictionary is
            // rebuilt on every call, and every entry is checked before any value is read, so the
            // casts in the initializer below meet only values of the checked types.
            Dictionary<string, Type> propertiesToCheck = new Dictionary<string, Type> {
                {"HostingUnitUid", typeof(Guid)}, 
                {"HostingUnitName", typeof(string)},
                {"HypervisorConnection", typeof(HypervisorConnection)},
                {"RootPath", typeof(string)},
                {"RootId", typeof(string)},
                {"NetworkPath", typeof(string)},
                {"NetworkId", typeof(string)},
                {"Storage", typeof(Storage[])},
                {"VMTaggingEnabled", typeof(bool)},
            };

            PSObject psobject = inputData as PSObject;
            // A bare HostingUnit passes straight through. A PSObject is a separate type, so it
            // fails this test even when it wraps a HostingUnit, and the property check below then
            // decides.
            if (inputData is HostingUnit)
            {
                return inputData;
            }
            if (psobject != null)
            {
                PSMemberInfoCollection<PSPropertyInfo> properties = psobject.Properties;
                bool areAllPropertiesPresent = true;
                foreach (KeyValuePair<string, Type> propertyInfo in propertiesToCheck)
                {
                    // The type test compares the exact runtime type, so a subclass or a null value
                    // fails the match. A null value is tested before GetType is called on it.
                    if ((properties.Match(propertyInfo.Key).Count == 0) || (properties[propertyInfo.Key].Value == null) || (properties[propertyInfo.Key].Value.GetType() != propertyInfo.Value))
                    {
                        areAllPropertiesPresent = false;
                        break;
                    }
                }
                // The loop stops at the first failing entry. For example, a PSObject whose
                // VMTaggingEnabled holds the string "true" fails the bool check, and the input is
                // returned as it came in.
                if (areAllPropertiesPresent)
                {

                        HostingUnit hostingUnit = new HostingUnit
                        {
                            Storage = (Storage[])(properties["Storage"].Value),
                            RootPath = (properties["RootPath"].Value).ToString(),
                            RootId = (properties["RootId"].Value).ToString(),
                            HypervisorConnection = (HypervisorConnection)(properties["HypervisorConnection"].Value),
                            HostingUnitUid = (Guid)(properties["HostingUnitUid"].Value),
                            HostingUnitName = (properties["HostingUnitName"].Value).ToString(),
                            NetworkId = (properties["NetworkId"].Value).ToString(),
                            NetworkPath = (properties["NetworkPath"].Value).ToString(),
                            VMTaggingEnabled = (bool)(properties["VMTaggingEnabled"].Value)
                        };
                        return hostingUnit;

                }
            }
            // Non-PSObject inputs, and PSObjects that fail any property check, fall through
            // unchanged.
            return inputData;

        }
    }
}
