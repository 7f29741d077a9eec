/*
 * Turns a PowerShell object that wraps a HypervisorObject, HypervisorConnection or HostingUnit
 * into its PSPath string, so such an object can bind to a literal path parameter. Inputs that are
 * not PSObjects, other wrapped types, and objects without a non-null string PSPath are returned
 * unchanged.
 */
namespace Obrotro.HostingUnitService.Sdk.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
    using Obrotro.Host.Sdk;
    
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field), CLSCompliant(false)]
    public sealed class PSObjectToLiteralPathAttribute : ArgumentTransformationAttribute
    {
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            Dictionary<string, System.Type> dictionary = new Dictionary<string, System.Type> { 
                { 
                    "PSPath", 
                    typeof(string)
                 }
             };
            PSObject psobject = inputData as PSObject;
            if (psobject == null)
            {
                return inputData;
            }
            // The base object's exact runtime type is compared, so a subclass of any of these
            // three types is passed through unconverted.
            if ((psobject.BaseObject.GetType() != typeof(HypervisorObject)) && (psobject.BaseObject.GetType() != typeof(HypervisorConnection)) && (psobject.BaseObject.GetType() != typeof(HostingUnit)))
            {
                return inputData;
            }
            PSMemberInfoCollection<PSPropertyInfo> properties = psobject.Properties;
            foreach (KeyValuePair<string, System.Type> pair in dictionary)
            {
                // The dictionary has only the PSPath entry, so at most one pass runs; a missing, null
                // or non-string PSPath falls through and returns the input.
                if ((properties.Match(pair.Key).Count != 0) && (properties[pair.Key].Value != null) && (properties[pair.Key].Value.GetType() == pair.Value))
                {
                    // For example, a wrapped HostingUnit whose PSPath property holds a string
                    // yields that string in place of the object.
                    return properties["PSPath"].Value.ToString();
                }
            }
            return inputData;
        }
    }
}
