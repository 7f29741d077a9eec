namespace Obrotro.Host.Sdk.Cmdlets.ObjectMetadata.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using Obrotro.Host.Sdk.Utility;

    /// <summary>
    /// This cmdlet update a metadata list on HostingUnit
    /// </summary>
    [OutputType(typeof(Dictionary<string, string>))]
    [Cmdlet(VerbsCommon.Set, "HypHostingUnitMetadata", DefaultParameterSetName = DefaultParameterSetName)]
    public class SetHypHostingUnitMetadataCommand : LoggingCmdletBase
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
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        [ValidateLength(1, 64)]
        [Parameter(Mandatory = true, ParameterSetName = ByNameParameterSetName)]
        [Parameter(Mandatory = true, ParameterSetName = ByIdParameterSetName)]
        [Parameter(Mandatory = true, ParameterSetName = ByInputObjectParameterSetName)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value of meta data item.
        /// </summary>
        [ValidateLength(0, 1000)]
        [AllowEmptyString]
        [Parameter(Mandatory = true, ParameterSetName = ByNameParameterSetName)]
        [Parameter(Mandatory = true, ParameterSetName = ByIdParameterSetName)]
        [Parameter(Mandatory = true, ParameterSetName = ByInputObjectParameterSetName)]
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
            // Every target is gathered as a uid list, so one proxy call covers a single id, a
            // single name or a whole piped array.
            var uids = new List<Guid>();
            if (this.InputObject != null)
            {
                // Piped objects take priority over HostingUnitUid; when InputObject is set, only
                // the uids of those objects are sent.
                uids.AddRange(this.InputObject.Select(x => x.HostingUnitUid));
            }
            else
            {
                // In the by-name sets HostingUnitUid is never bound, so the default empty Guid is
                // sent and HostingUnitName is what picks the target.
                uids.Add(this.HostingUnitUid);
            }

            Dictionary<string, string> metadata;
            // Map belongs only to the map parameter sets, so when it is non-null, Name and Value
            // are unbound and the whole map is applied.
            if (this.Map != null)
            {
                metadata = PSObjectToStringDictionaryConverter.Convert(this.Map);
                // A null result means the piped value could not be turned into string pairs, and
                // the command stops before the service is called.
                if (metadata == null)
                {
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord( new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument, null));
                }
            }
            else
            {
                // Value may be an empty string, as AllowEmptyString and the minimum of 0 in
                // ValidateLength allow, so a pair like Name "a", Value "" is sent as is.
                metadata = new Dictionary<string, string> { { this.Name, this.Value } };
            }
            Dictionary<string, string> returnData;
            // The true flag is the only difference from the Add command, which passes false for
            // the same call. Name and uids are both passed, and the service decides which one
            // selects the target.
            var result = this.Proxy.SetHypHostingUnitMetadata(out returnData, uids.ToArray(), HostingUnitName, metadata, true, LoggingId);
            if (result.IsSuccess)
            {
                // The whole returned dictionary is written as one object, matching OutputType, and
                // only when the call succeeds.
                this.WriteObject(returnData);
            }

            // The ReturnRecord is handed back to the base class even on failure, and nothing is
            // written in that case.
            return result;
        }
    }
}
