using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using Obrotro.Configuration.Sdk;
using Obrotro.Configuration.Sdk.Utility;

namespace Obrotro.Configuration.Sdk.Cmdlets.ObjectMetadata.Commands
{
    /// <summary>
    /// Adds a property to the object associated with a given uid.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "ConfigRegisteredServiceInstanceMetadata", DefaultParameterSetName = "ById")]
    [OutputType(typeof(Metadata))]
    public class AddConfigRegisteredServiceInstanceMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the uid of the object whose metadata should be set.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ById", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid ServiceInstanceUid { get; set; }

        /// <summary>
        /// Gets or sets the service instances whose metadata should be added.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", Position = 1, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true)]
        public ServiceInstance[] InputObject { get; set; }

        /// <summary>
        /// Gets or sets the name of the metadata to set.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [Alias("Property")]
        [ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value of the specified metadata.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [AllowEmptyString]
        [ValidateLength(0, 1000)]
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets a map containing metadata keys and values.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", ValueFromPipeline = true)]
        public PSObject Map { get; set; }

        /// <summary>
        /// Execute the main command logic.
        /// </summary>
        /// <returns>
        /// ReturnRecord containing status and version info.
        /// </returns>
        protected override ReturnRecord Process()
        {
            // Uids are gathered into a list so that the piped-object sets and the single-uid sets
            // both reach the service as one array in a single call.
            var serviceInstanceUids = new List<Guid>();

            // When InputObject is bound, ServiceInstanceUid is left at its default, so InputObject
            // must be checked first or an empty Guid would be sent.
            if (this.InputObject != null)
            {
                // Each piped instance contributes its uid in input order; duplicates are passed
                // through unchanged.
                serviceInstanceUids.AddRange(from x in this.InputObject select x.ServiceInstanceUid);
            }
            else
            {
                serviceInstanceUids.Add(this.ServiceInstanceUid);
            }

            Dictionary<string, string> metadataMap;

            // Map is bound only in the map parameter sets; otherwise Name and Value are mandatory.
            if (this.Map != null)
            {
                metadataMap = PSObjectToStringDictionaryConverter.Convert(this.Map);

                // A null result means the map could not be converted; the command stops before any
                // change is sent.
                if (metadataMap == null)
                {
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument, null));
                }
            }
            else
            {
                metadataMap = new Dictionary<string, string>();
                metadataMap[this.Name] = this.Value;
            }

            Dictionary<string, string> addedMetadata;
            // Passing false selects add behaviour on the same service call that Set uses with
            // true; addedMetadata receives the entries the service reports as added.
            var result = this.Proxy.SetConfigServiceInstanceMetadata(out addedMetadata, serviceInstanceUids.ToArray(), null, metadataMap, false, this.LoggingId);

            // addedMetadata is read only on success, so a failed call writes nothing and just
            // returns its status.
            if (result.IsSuccess)
            {
                // Each added pair is written as a separate Metadata object; for example, two added
                // keys produce two output objects.
                addedMetadata.ToList().ForEach(x => this.WriteObject(new Metadata { Property = x.Key, Value = x.Value }));
            }

            return result;
        }
    }
}
