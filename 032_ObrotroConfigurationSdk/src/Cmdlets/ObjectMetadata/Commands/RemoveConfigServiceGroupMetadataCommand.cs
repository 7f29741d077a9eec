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
    [Cmdlet(VerbsCommon.Remove, "ConfigServiceGroupMetadata", DefaultParameterSetName = "ById")]
    public class RemoveConfigServiceGroupMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the ruid of the service group.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid ServiceGroupUid { get; set; }

        /// <summary>
        /// Gets or sets the service groups whose metadata should be removed.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", Position = 1, ValueFromPipeline = true)]
        public ServiceGroup[] InputObject { get; set; }

        /// <summary>
        /// Gets or sets the name of the metadata to be removed.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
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
            // Service group uids are gathered into one array so that both the piped and the
            // single-uid sets make a single service call.
            var rUids = new List<Guid>();

            // When InputObject is bound, ServiceGroupUid stays at its default, so it must be
            // checked first to avoid sending an empty Guid.
            if (this.InputObject != null)
            {
                // Uids keep their input order; duplicates are passed through unchanged.
                rUids.AddRange(from x in this.InputObject select x.ServiceGroupUid);
            }
            else
            {
                rUids.Add(this.ServiceGroupUid);
            }

            Dictionary<string, string> metadataMap;

            // Map is bound only in the map parameter sets; otherwise Name is mandatory.
            if (this.Map != null)
            {
                metadataMap = PSObjectToStringDictionaryConverter.Convert(this.Map);

                // A null result means the map could not be converted; the command stops before any
                // request is sent.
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

            // The same keys are removed from every listed service group in one request.
            return this.Proxy.RemoveConfigServiceGroupMetadata(rUids.ToArray(), null, metadataMap, this.LoggingId);
        }
    }
}
