namespace Obrotro.Host.Sdk.Cmdlets.ObjectMetadata.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using Obrotro.Host.Sdk.Utility;

    /// <summary>
    /// This cmdlet add a metadata to HostingUnit
    /// </summary>
    [OutputType(typeof(Metadata))]
    [Cmdlet(VerbsCommon.Add, "HypHostingUnitMetadata", DefaultParameterSetName = DefaultParameterSetName)]
    public class AddHypHostingUnitMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the UID of HostingUnit.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = ByIdParameterSetName)]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = ByIdMapParameterSetName)]
        public Guid HostingUnitUid { get; set; }

        /// <summary>
        /// Gets or sets the name of HostingUnit.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = ByNameParameterSetName)]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = ByNameMapParameterSetName)]
        public string HostingUnitName { get; set; }

        /// <summary>
        /// Gets or sets the Object of HostingUnit.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ParameterSetName = ByInputObjectParameterSetName)]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ParameterSetName = ByInputObjectMapParameterSetName)]
        public HostingUnit[] InputObject { get; set; }

        /// <summary>
        /// Gets or sets the name of meta data item.
        /// </summary>
        [Alias("Property")]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        [ValidateLength(1, 64)]
        [Parameter(Mandatory = true, ParameterSetName = ByNameParameterSetName)]
        [Parameter(Mandatory = true, ParameterSetName = ByIdParameterSetName)]
        [Parameter(Mandatory = true, ParameterSetName = ByInputObjectParameterSetName)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value of meta data item.
        /// </summary>
        [AllowEmptyString]
        [ValidateLength(0, 1000)]
        [Parameter(Mandatory = true, ParameterSetName = ByInputObjectParameterSetName)]
        [Parameter(Mandatory = true, ParameterSetName = ByNameParameterSetName)]
        [Parameter(Mandatory = true, ParameterSetName = ByIdParameterSetName)]
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the metadata to be set.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = ByNameMapParameterSetName)]
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = ByInputObjectMapParameterSetName)]
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = ByIdMapParameterSetName)]
        public PSObject Map { get; set; }

        /// <summary>
        /// Execute the command.
        /// </summary>
        protected override ReturnRecord Process()
        {
            // A single uid list lets one proxy call handle an id, a name or a piped array of
            // hosting units.
            var uids = new List<Guid>();
            if (this.InputObject != null)
            {
                // When objects are piped, their HostingUnitUid values are used, and the
                // HostingUnitUid parameter is ignored.
                uids.AddRange(this.InputObject.Select(x => x.HostingUnitUid));
            }
            else
            {
                // In the by-name sets this is the default empty Guid, and HostingUnitName
                // identifies the target instead.
                uids.Add(this.HostingUnitUid);
            }

            Dictionary<string, string> metadata;
            // Map and Name/Value are in separate parameter sets, so exactly one of them supplies
            // the metadata.
            if (this.Map != null)
            {
                metadata = PSObjectToStringDictionaryConverter.Convert(this.Map);
                // If the converter cannot produce string pairs, the command stops with a
                // terminating error and the service is never called.
                if (metadata == null)
                {
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord( new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument, null));
                }
            }
            else
            {
                // A single pair is built from Name and Value. An empty Value is allowed because
                // AllowEmptyString and ValidateLength(0, 1000) allow it.
                metadata = new Dictionary<string, string> { { this.Name, this.Value } };
            }
            Dictionary<string, string> returnData;
            // This uses the same service method as Set, but passes false, which is the only thing
            // that sets the Add behaviour apart.
            var result = this.Proxy.SetHypHostingUnitMetadata(out returnData, uids.ToArray(), HostingUnitName, metadata, false, LoggingId);
            if (result.IsSuccess)
            {
                // Each returned pair is written as its own Metadata object, as OutputType
                // declares, instead of as one dictionary.
                returnData.ToList().ForEach((System.Collections.Generic.KeyValuePair<string, string> x) => this.WriteObject(new Metadata { Property = x.Key, Value = x.Value }));
            }

            // The result is returned whether or not the call succeeded, and output is written only
            // on success.
            return result;
        }
    }
}
