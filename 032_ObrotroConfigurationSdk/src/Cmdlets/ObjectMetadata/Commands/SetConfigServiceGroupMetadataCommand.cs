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
    [Cmdlet(VerbsCommon.Set, "ConfigServiceGroupMetadata", DefaultParameterSetName = "ById")]
    [OutputType(typeof(Dictionary<string, string>))]
    public class SetConfigServiceGroupMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the ruid of the service group.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid ServiceGroupUid { get; set; }

        /// <summary>
        /// Gets or sets the service groups whose metadata should be set.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", Position = 1, ValueFromPipeline = true)]
        public ServiceGroup[] InputObject { get; set; }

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
                // Value may be an empty string because of AllowEmptyString.
                metadataMap[this.Name] = this.Value;
            }

            Dictionary<string, string> metadata;
            // Passing true here is what separates Set from Add, which passes false; the returned
            // metadata is not written out.
            return this.Proxy.SetConfigServiceGroupMetadata(out metadata, rUids.ToArray(), null, metadataMap, true, this.LoggingId);
        }
    }
}
