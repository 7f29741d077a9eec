using Obrotro.Host.Sdk.Utility;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace Obrotro.Host.Sdk.Cmdlets.Registration.Commands
{
    // PowerShell serializes objects as PSObjects, when sending them through a cmdlet pipe.
    // This causes problems for service instance conversions, because the serialized properties
    // may not be of the desired types.
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PSObjectToServiceInstanceConverterAttribute : ArgumentTransformationAttribute
    {
        /// <summary>
        /// Turns pipeline input into a ServiceInstance array when every element can be converted;
        /// otherwise returns the input unchanged for normal binding.
        /// </summary>
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {   
            var properties = new Dictionary<string, Type>
                             {
                                 {"Address", typeof (string)},
                                 {"ServiceGroupUid", typeof (Guid)},
                                 {"ServiceGroupName", typeof (string)},
                                 {"ServiceType", typeof (string)},
                                 {"Binding", typeof (string)},
                                 {"Version", typeof (int)},
                                 {"InterfaceType", typeof (string)}
                             };

            // We're looking to handle a number of cases. The inputData may be a PSObject, an array of PSObjects, or a ServiceInstance or array of ServiceInstances.
            var psObject = inputData as PSObject;
            // An input that is neither a PSObject nor a PSObject array leaves both null, and the
            // enumerable check below may still fill psObjects.
            var psObjects = inputData as PSObject[];
            var serviceInstance = inputData as ServiceInstance;

            // If it's a ServiceInstance array, we're already done.
            var serviceInstancesInput = inputData as ServiceInstance[];
            // Typed input needs no conversion and is returned as is.
            if (serviceInstancesInput != null) return serviceInstancesInput;

            // If it's a ServiceInstance, return a ServiceInstance array containing it.
            if (serviceInstance != null) return new[] { serviceInstance };

            // If the input is a single PSObject, put it into an array.
            if (psObject != null) psObjects = new[] { psObject };

            // If the inputData is an IEnumerable, check if it's made of up PSObjects.
            if (psObjects == null)
            {
                var psObjectEnumerator = inputData as IEnumerable;
                if (psObjectEnumerator != null)
                {
                    // A collection holding any element that is not a PSObject is not converted.
                    var items = psObjectEnumerator.Cast<object>().ToArray();
                    psObjects = items.OfType<PSObject>().ToArray();
                    if (psObjects.Length != items.Length) psObjects = null;
                }
            }

            // psObjects will be non-null when we're working with an array of PS objects.
            if (psObjects != null)
            {
                var serviceInstances = new List<ServiceInstance>();
                foreach (var o in psObjects)
                {
                    // Every required property must be present with exactly its expected runtime
                    // type; for example a Version held as a long fails the int check.
                    var properties1 = o.Properties;

                    // Make sure all of the properties we're looking for are in the object, cast back to their appropriate types.
                    var allContained = properties.All(
                        property =>
                        properties1.Match(property.Key).Count != 0 && properties1[property.Key].Value != null && properties1[property.Key].Value.GetType() == property.Value
                        );

                    if (allContained)
                    {
                        // Either the account name or the account SID must be present; a missing one becomes an empty string.
                        var serviceAccountProperty = properties1["ServiceAccount"];
                        // An instance is accepted only if at least one of ServiceAccount and
                        // ServiceAccountSID exists.
                        var serviceAccountSidProperty = properties1["ServiceAccountSID"];
                        allContained = serviceAccountProperty != null || serviceAccountSidProperty != null;
                        if (allContained)
                        {
                            var serviceAccount = serviceAccountProperty == null || serviceAccountProperty.Value == null ? string.Empty : serviceAccountProperty.Value.ToString();
                            var serviceAccountSid = serviceAccountSidProperty == null || serviceAccountSidProperty.Value == null ? string.Empty : serviceAccountSidProperty.Value.ToString();
                            // Optional ServiceInstanceUid and Metadata fall back to Guid.Empty and
                            // an empty array when missing or of the wrong type.
                            var serviceInstanceUid = Guid.Empty;
                            var serviceInstanceUidProperty = properties1["ServiceInstanceUid"];
                            if (serviceInstanceUidProperty != null && serviceInstanceUidProperty.Value is Guid)
                                serviceInstanceUid = (Guid)serviceInstanceUidProperty.Value;
                            var metadataProperty = properties1["Metadata"];
                            var metadata = new Metadata[] { };
                            if (metadataProperty != null && metadataProperty.Value is Metadata[])
                                metadata = metadataProperty.Value as Metadata[];
                            serviceInstances.Add(new ServiceInstance
                            {
                                Address = properties1["Address"].Value.ToString(),
                                Binding = properties1["Binding"].Value.ToString(),
                                InterfaceType = properties1["InterfaceType"].Value.ToString(),
                                ServiceAccount = serviceAccount,
                                ServiceAccountSid = serviceAccountSid,
                                ServiceGroupName = properties1["ServiceGroupName"].Value.ToString(),
                                ServiceGroupUid = (Guid)properties1["ServiceGroupUid"].Value,
                                ServiceType = properties1["ServiceType"].Value.ToString(),
                                Version = (int)properties1["Version"].Value,
                                ServiceInstanceUid = serviceInstanceUid,
                                Metadata = metadata,
                            });
                        }
                    }
                }
                // Conversion is all or nothing: one unconvertible object makes the whole input
                // pass through untransformed.
                if (serviceInstances.Count == psObjects.Length)  // The inputData was of the correct form.
                    return serviceInstances.ToArray();
            }

            // We've determined that the input is not a collection of ServiceInstances, or PSObjects which can be converted to ServiceInstances, so
            // return the input untransformed.
            return inputData;
        }
    }

    /// <summary>
    /// Forces the service to reset its service group membership based on input,
    /// and from the provided service instance hosts
    /// </summary>
    [Cmdlet("Reset", "HypServiceGroupMembership", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof (ServiceInstance))]
    public class ResetHypServiceGroupMembershipCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Collects instances across every pipeline record so the service is called once in
        /// EndProcessing with the full set.
        /// </summary>
        private readonly List<ServiceInstance> providedConfigServiceInstances = new List<ServiceInstance>();

        [PSObjectToServiceInstanceConverter]
        [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public ServiceInstance[] ConfigServiceInstance { get; set; }

        /// <summary>
        /// Only gathers input; sending the reset per record would reset membership to a partial
        /// list.
        /// </summary>
        protected override ReturnRecord Process()
        {
            if (ConfigServiceInstance != null)
            {
                providedConfigServiceInstances.AddRange(ConfigServiceInstance);
            }

            return ReturnRecord.CreateRecord(ReturnCode.Success);
        }

        /// <summary>
        /// An empty pipeline still reaches this, so the service is then called with an empty array.
        /// </summary>
        protected override void EndProcessing()
        {
            try
            {
                // -- Invoke the actual Service Request
                var returnRecord = Proxy.ResetServiceGroupMembership(
                    providedConfigServiceInstances.ToArray(), LoggingId);

                // -- Catch Exceptions thrown from the Service via a ReturnRecord
                if (!returnRecord.IsSuccess)
                {
                    // Any failure is terminating because this is the single call covering all
                    // collected instances.
                    ThrowTerminatingError(CreateErrorRecordForReturnRecord(returnRecord));
                }
            }
                // -- Catch Exceptions thrown through the SDK due to communication issues
            catch (System.ServiceModel.CommunicationException ex)
            {
                ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.CommunicationError));
            }
                // -- Catch Exceptions thrown by the service where no ReturnRecord can be constructed
            catch (System.Exception ex)
            {
                ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.ExceptionThrown));
            }

            // Skipped whenever a terminating error is thrown above.
            base.EndProcessing();
        }
    }
}
