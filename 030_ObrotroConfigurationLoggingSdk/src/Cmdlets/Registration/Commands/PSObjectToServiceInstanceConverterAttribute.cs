/*
 * Converts an argument or pipeline value into a ServiceInstance array for a cmdlet parameter,
 * leaving any input it cannot fully convert as it was. Values that already are ServiceInstance,
 * alone, in an array or in a collection of only ServiceInstances, pass through as an array. A
 * single PSObject, a PSObject array or a collection of only PSObjects is converted item by item:
 * each must carry the seven required properties with exact runtime types and at least one of
 * ServiceAccount or ServiceAccountSID. Conversion is all or nothing, so one failing PSObject makes
 * the whole input come back unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using Obrotro.ConfigurationLogging.Sdk.Utility;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Registration.Commands
{
    /// <summary>
    /// Cmdlet argument transformation attribute transforming a PSObject into a ServiceInstance object
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PSObjectToServiceInstanceConverterAttribute : ArgumentTransformationAttribute
    {
        /// <summary>
        /// Override this method to transform a PSObject into ServiceInstance object
        /// </summary>
        /// <param name="engineIntrinsics">Intrinsic properties and methods</param>
        /// <param name="inputData">Data that is provided by the user as an argument.</param>
        /// <returns>Transformed object</returns>
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            /*
             Property Minimum Requirements:
             * Minimum required field list
             */
            var propertyMinimumRequired = new Dictionary<string, Type>
                                              {
                                                  //Configuration Service instance, Service Group  is mandatory
                                                  {
                                                      "Address",
                                                      typeof (String)
                                                  },
                                                  {
                                                      "ServiceGroupUid",
                                                      typeof (Guid)
                                                  },
                                                  {
                                                      "ServiceGroupName",
                                                      typeof (String)
                                                  },
                                                  {
                                                      "ServiceType",
                                                      typeof (String)
                                                  },
                                                  {
                                                      "Binding",
                                                      typeof (String)
                                                  },
                                                  {
                                                      "Version",
                                                      typeof (Int32)
                                                  },
                                                  {
                                                      "InterfaceType",
                                                      typeof (String)
                                                  }
                                              };

            // Attempt to cast the object to PSObject
            var inputDataAsPsObject = inputData as PSObject;
            // Gives null for any input that is not a PSObject array, so later steps can still fill
            // psObjects from a single PSObject or a collection.
            var psObjects = inputData as PSObject[];
            var serviceInstance = inputData as ServiceInstance;
            // An input that already is a ServiceInstance array is returned untouched, before any
            // PSObject handling.
            if (inputData is ServiceInstance[])
            {
                return inputData;
            }

            if (serviceInstance != null)
            {
                // A lone ServiceInstance is wrapped in a one-element array to match the
                // array-typed result.
                return new[] { serviceInstance };
            }

            if (inputDataAsPsObject != null)
            {
                // A lone PSObject becomes a one-element array so the same loop handles one object
                // or many.
                psObjects = new[] { inputDataAsPsObject };
            }

            if (psObjects == null)
            {
                // Any other collection is used only when all of its items are ServiceInstances or
                // all are PSObjects; otherwise the original input is returned below.
                var enumerable = inputData as IEnumerable;
                if (enumerable != null)
                {
                    // The items are copied once so they can be tested twice and cast without
                    // enumerating the source again.
                    var items = enumerable.Cast<object>().ToArray();
                    if (items.Length > 0 && items.All(item => item is ServiceInstance))
                    {
                        return items.Cast<ServiceInstance>().ToArray();
                    }

                    // Because All is true on no items, an empty collection gets here and yields an
                    // empty psObjects array, which ends as an empty ServiceInstance array (0
                    // converted of 0). A mixed collection leaves psObjects null and the input is
                    // returned.
                    if (items.All(item => item is PSObject))
                    {
                        psObjects = items.Cast<PSObject>().ToArray();
                    }
                }
            }

            if (psObjects != null)
            {
                var serviceInstances = new List<ServiceInstance>();
                foreach (var psObject in psObjects)
                {
                    var properties = psObject.Properties;
                    // The type check is exact, so a Version held as Int64 or a Guid held as a
                    // string fails, and so does a null value.
                    bool requirementSatisfied = propertyMinimumRequired.All(property => properties.Match(property.Key).Count != 0 && properties[property.Key].Value != null && properties[property.Key].Value.GetType() == property.Value);
                    // All seven listed properties must pass, so Version has to be an Int32 and
                    // ServiceGroupUid a Guid.
                    if (requirementSatisfied)
                    {
                        // A missing property reads as null from this indexer rather than throwing.
                        var propertyServiceAccount = properties["ServiceAccount"];
                        var propertyServiceAccountSid = properties["ServiceAccountSID"];
                        // At least one account property has to exist, even with a null value; an
                        // object with neither is skipped just like one failing the required list.
                        requirementSatisfied = propertyServiceAccount != null || propertyServiceAccountSid != null;
                        if (requirementSatisfied)
                        {
                            // A missing property or null value becomes an empty string, so an
                            // object with only ServiceAccountSID gets ServiceAccount "".
                            var serviceAccount = propertyServiceAccount == null || propertyServiceAccount.Value == null
                                                     ? String.Empty
                                                     : propertyServiceAccount.Value.ToString();
                            var serviceAccountSid = propertyServiceAccountSid == null || propertyServiceAccountSid.Value == null
                                                        ? String.Empty
                                                        : propertyServiceAccountSid.Value.ToString();
                            // ServiceInstanceUid is optional; only a value held as a Guid is used,
                            // so a string or absent value leaves Guid.Empty.
                            var serviceInstanceUid = Guid.Empty;
                            var serviceInstanceUidProperty = properties["ServiceInstanceUid"];
                            if (serviceInstanceUidProperty != null && serviceInstanceUidProperty.Value is Guid)
                            {
                                serviceInstanceUid = (Guid)serviceInstanceUidProperty.Value;
                            }

                            var metadataProperty = properties["Metadata"];
                            // Metadata defaults to an empty array rather than null and is taken
                            // only when the value is a Metadata array.
                            var serviceInstanceMetadata = new Metadata[0];
                            if (metadataProperty != null && metadataProperty.Value is Metadata[])
                            {
                                serviceInstanceMetadata = metadataProperty.Value as Metadata[];
                            }

                            // The Guid and Int32 unboxing casts cannot throw here because their
                            // exact types were checked above; the other required values are copied
                            // with ToString.
                            serviceInstances.Add(
                                new ServiceInstance
                                    {
                                        Address = properties["Address"].Value.ToString(),
                                        Binding = properties["Binding"].Value.ToString(),
                                        InterfaceType =
                                            properties["InterfaceType"].Value.ToString(),
                                        ServiceAccount = serviceAccount,
                                        ServiceAccountSid = serviceAccountSid,
                                        ServiceGroupName =
                                            properties["ServiceGroupName"].Value.ToString(),
                                        ServiceGroupUid =
                                            (Guid)
                                            properties["ServiceGroupUid"].Value,
                                        ServiceType =
                                            properties["ServiceType"].Value.ToString(),
                                        Version =
                                            (Int32)
                                            properties["Version"].Value,
                                        ServiceInstanceUid = serviceInstanceUid,
                                        Metadata = serviceInstanceMetadata
                                    });
                        }
                    }
                }
                // check if everything in the original collection was cast to service instance
                // If yes, return the cast object else return the original input
                if (serviceInstances.Count == psObjects.Length)
                    return serviceInstances.ToArray();
            }

            // Reached for unrecognised input, mixed collections and partial conversions: with
            // three PSObjects where one lacks Binding, two instances are built, 2 does not equal
            // 3, and the original input comes back for PowerShell's own parameter binding to
            // handle.
            return inputData;
        }
    }
}
