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
    /// Sets the metadata for the object associated with a given uid.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "ConfigRegisteredServiceInstanceMetadata", DefaultParameterSetName = "ById")]
    [OutputType(typeof(Dictionary<string, string>))]
    public class SetConfigRegisteredServiceInstanceMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the uid of the object whose metadata should be set.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ById", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid ServiceInstanceUid { get; set; }

        /// <summary>
        /// Gets or sets the service instances whose metadata should be set.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", Position = 1, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true)]
        public ServiceInstance[] InputObject { get; set; }

        /// <summary>
        /// Gets or sets the name of the metadata whose value is to be set.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value of the specified metadata key.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [AllowEmptyString]
        [ValidateLength(0, 1000)]
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets a map containing multiple metadata keys and values.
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
                // Value may be an empty string because of AllowEmptyString, so an empty value is
                // stored as given.
                metadataMap[this.Name] = this.Value;
            }

            Dictionary<string, string> metadata;
            // Passing true here is what separates Set from Add, which passes false; the returned
            // metadata is not written to the pipeline.
            return this.Proxy.SetConfigServiceInstanceMetadata(out metadata, serviceInstanceUids.ToArray(), null, metadataMap, true, this.LoggingId);
        }
    }
}
