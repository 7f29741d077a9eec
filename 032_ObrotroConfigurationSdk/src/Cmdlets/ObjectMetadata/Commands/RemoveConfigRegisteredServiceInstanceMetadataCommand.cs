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
    /// Removes a single property metadata from the object associated with a given uid.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "ConfigRegisteredServiceInstanceMetadata", DefaultParameterSetName = "ById")]
    public class RemoveConfigRegisteredServiceInstanceMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the uid of the object whose metadata should be removed.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ById", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid ServiceInstanceUid { get; set; }

        /// <summary>
        /// Gets or sets the service instances whose metadata should be removed.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", Position = 1, ValueFromPipeline = true)]
        public ServiceInstance[] InputObject { get; set; }

        /// <summary>
        /// Gets or sets the name of the metadata to be removed.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Alias("Property")]
        [ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a map of metadata keys and values.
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
                // Only the ById and ByIdMap parameter sets reach this branch, where the uid is
                // mandatory.
                serviceInstanceUids.Add(this.ServiceInstanceUid);
            }

            Dictionary<string, string> metadataMap;

            // Map is bound only in the map parameter sets; otherwise Name is mandatory and holds a
            // single key.
            if (this.Map != null)
            {
                metadataMap = PSObjectToStringDictionaryConverter.Convert(this.Map);

                // A null result means the map could not be converted, and stopping here keeps a
                // partial or empty request from reaching the service.
                if (metadataMap == null)
                {
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument, null));
                }
            }
            else
            {
                metadataMap = new Dictionary<string, string>();
                // Only the key matters for removal, so its value is left null.
                metadataMap[this.Name] = null;
            }

            // The same name or map is removed from every uid in a single request.
            return this.Proxy.RemoveConfigServiceInstanceMetadata(serviceInstanceUids.ToArray(), null, metadataMap, this.LoggingId);
        }
    }
}
