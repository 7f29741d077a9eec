/*
 * Turns a value bound to a parameter into a ServiceInstance array where it can, and otherwise
 * returns it unchanged. An existing ServiceInstance array passes through and a single
 * ServiceInstance is wrapped in an array. A PSObject, a PSObject array, or a collection made only
 * of PSObjects is checked object by object against a fixed set of property names and runtime
 * types. Only when every object converts is the new array returned.
 */
using System.Reflection;

[assembly: System.Reflection.AssemblyVersion("7.0.0.3011")]

namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.Registration.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using System.Runtime.InteropServices;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>ArgumentTransformationAttribute that converts PSObject to ServiceInstance structure.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class PSObjectToServiceInstanceConverterAttribute : ArgumentTransformationAttribute
    {
        /// <summary>Transform the incoming PowerShell data into ServiceInstance structure objects.</summary>
        /// <param name="engineIntrinsics">Reference to the PowerShell engine.</param>
        /// <param name="inputData">The input to transform and convert to ServiceInstance struct.</param>
        /// <returns>The transformed objects or the original if nothing was transformable.</returns>
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            // These are the required properties and the exact runtime type each value must have.
            // ServiceAccount, ServiceAccountSID, ServiceInstanceUid and Metadata are read later as
            // optional properties, so they are not listed here.
            var structure = new Dictionary<string, Type>
                            {
                                { "Address", typeof(string) }, 
                                { "ServiceGroupUid", typeof(Guid) }, 
                                { "ServiceGroupName", typeof(string) }, 
                                { "ServiceType", typeof(string) }, 
                                { "Binding", typeof(string) }, 
                                { "Version", typeof(int) },
                                { "InterfaceType", typeof(string) }
                            };

            // Each as-cast yields null when the input is of another type, so at most one of the
            // later branches applies.
            var psObject = inputData as PSObject;
            var psObjects = inputData as PSObject[];
            var serviceInstance = inputData as Obrotro.DelegatedAdmin.Sdk.ServiceInstance;
            if (inputData is Obrotro.DelegatedAdmin.Sdk.ServiceInstance[])
            {
                // Don't convert here because the proxy will transform
                return inputData;
            }
            
            if (serviceInstance != null)
            {
                // A lone instance is wrapped in a one-element array so the result matches an
                // array-typed parameter.
                return new[] { serviceInstance };
            }
            else if (psObject != null)
            {
                // A single PSObject is treated as a one-item array so it goes through the same
                // loop.
                psObjects = new[] { psObject };
            }
            else if (psObjects == null)
            {
                // Collections come up as collection
                var collection = inputData as System.Collections.IEnumerable;
                if (collection != null)
                {
                    // A collection holding any non-PSObject item is left unconverted.
                    var items = collection.Cast<object>().ToArray();
                    if (items.All(item => item is PSObject))
                    {
                        psObjects = items.Cast<PSObject>().ToArray();
                    }
                }
            }

            // This stays null for any other input, such as a plain string, which then falls
            // through unchanged.
            if (psObjects != null)
            {
                // Analyze each PSObject to see if we can convert
                var services = new List<Obrotro.DelegatedAdmin.Sdk.ServiceInstance>();
                foreach (var thePsObject in psObjects)
                {
                    var properties = thePsObject.Properties;

                    // The types are compared with GetType(), so they must match exactly. For
                    // example, a Version stored as a long (Int64) or a ServiceGroupUid given as a
                    // GUID string fails the match, and that object is not converted.
                    bool allMatch = structure.All(property => properties.Match(property.Key).Count > 0 && properties[property.Key].Value != null && properties[property.Key].Value.GetType() == property.Value);

                    if (allMatch)
                    {
                        var serviceAccount = properties["ServiceAccount"];
                        var serviceSid = properties["ServiceAccountSID"];

                        // An object with all required properties is still skipped unless it has at
                        // least one of ServiceAccount or ServiceAccountSID.
                        if ((serviceAccount != null) || (serviceSid != null))
                        {
                            // A missing property or a null value becomes an empty string instead
                            // of null.
                            var serviceAccountStr = serviceAccount == null || serviceAccount.Value == null ? string.Empty : serviceAccount.Value.ToString();
                            var serviceSidString = serviceSid == null || serviceSid.Value == null ? string.Empty : serviceSid.Value.ToString();

                            var serviceUidGuid = Guid.Empty;
                            var serviceUid = properties["ServiceInstanceUid"];
                            // Only a real Guid value is used. Anything else, including a string
                            // form, leaves the value at Guid.Empty.
                            if ((serviceUid != null) && serviceUid.Value is Guid)
                            {
                                serviceUidGuid = (Guid)serviceUid.Value;
                            }

                            var metaData = properties["Metadata"];
                            var metaDataArray = new Metadata[0];

                            // Metadata is kept only when it is already a Metadata array; otherwise
                            // the empty array is used.
                            if ((metaData != null) && metaData.Value is Metadata[])
                            {
                                metaDataArray = metaData.Value as Metadata[];
                            }

                            // The casts and ToString calls cannot fail here, because the check
                            // above confirmed that each required value is non-null and of the
                            // expected type.
                            services.Add(new Obrotro.DelegatedAdmin.Sdk.ServiceInstance
                            {
                                Address = properties["Address"].Value.ToString(), 
                                Binding = properties["Binding"].Value.ToString(),
                                InterfaceType = properties["InterfaceType"].Value.ToString(),
                                ServiceAccount = serviceAccountStr,
                                ServiceAccountSid = serviceSidString, 
                                ServiceGroupName = properties["ServiceGroupName"].Value.ToString(),
                                ServiceGroupUid = (Guid)properties["ServiceGroupUid"].Value, 
                                ServiceType = properties["ServiceType"].Value.ToString(), 
                                Version = (int)properties["Version"].Value,
                                ServiceInstanceUid = serviceUidGuid,
                                Metadata = metaDataArray
                            });
                        }
                    }
                }

                // Conversion is all or nothing. For example, with three input objects of which two
                // convert, the counts are 2 and 3, so the original input is returned.
                if (services.Count == psObjects.Length)
                {
                    return services.ToArray();
                }
            }

            return inputData;
        }
    }
}
