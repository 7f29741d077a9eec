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
    [Cmdlet(VerbsCommon.Add, "ConfigServiceGroupMetadata", DefaultParameterSetName = "ById")]
    [OutputType(typeof(Metadata))]
    public class AddConfigServiceGroupMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the ruid of the service group.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid ServiceGroupUid { get; set; }

        /// <summary>
        /// Gets or sets the service groups whose metadata should be added.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", Position = 1, ValueFromPipeline = true)]
        public ServiceGroup[] InputObject { get; set; }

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
                metadataMap[this.Name] = this.Value;
            }

            Dictionary<string, string> addedMetadata;
            // Passing false selects add behaviour on the same call that Set uses with true;
            // addedMetadata receives the entries the service reports as added.
            var result = this.Proxy.SetConfigServiceGroupMetadata(out addedMetadata, rUids.ToArray(), null, metadataMap, false, this.LoggingId);

            // addedMetadata is read only on success, so a failed call writes nothing.
            if (result.IsSuccess)
            {
                // Each added pair is written as its own Metadata object; for example, three added
                // keys give three outputs.
                addedMetadata.ToList().ForEach(x => this.WriteObject(new Metadata { Property = x.Key, Value = x.Value }));
            }

            return result;
        }
    }
}
