/*
 * Sets metadata on hypervisor connections chosen by UID, by name or by piped connection objects.
 * It calls the same proxy method as the add cmdlet, but with the flag set to true. Target UIDs and
 * a string dictionary, taken from Map or from the single Name and Value, are built first and then
 * sent with the connection name and logging id. On success the dictionary the proxy returns is
 * written as a single object, matching the declared output type, instead of one Metadata object
 * per pair.
 */
namespace Obrotro.Host.Sdk.Cmdlets.ObjectMetadata.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using Obrotro.Host.Sdk.Utility;

    /// <summary>
    /// This cmdlet update a metadata list on HypervisorConnection
    /// </summary>
    [OutputType(typeof(Dictionary<string, string>))]
    [Cmdlet(VerbsCommon.Set, "HypHypervisorConnectionMetadata", DefaultParameterSetName = DefaultParameterSetName)]
    public class SetHypHypervisorConnectionMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the UID of HypervisorConnection.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = ByIdParameterSetName)]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = ByIdMapParameterSetName)]
        public Guid HypervisorConnectionUid { get; set; }

        /// <summary>
        /// Gets or sets the name of HypervisorConnection.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = ByNameParameterSetName)]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = ByNameMapParameterSetName)]
        public string HypervisorConnectionName { get; set; }

        /// <summary>
        /// Gets or sets the object of HypervisorConnection.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ParameterSetName = ByInputObjectParameterSetName)]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ParameterSetName = ByInputObjectMapParameterSetName)]
        public HypervisorConnection[] InputObject { get; set; }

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
        [AllowEmptyString]
        [ValidateLength(0, 1000)]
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
        public PSObject Map{ get; set; }

        /// <summary>
        /// Execute the command.
        /// </summary>
        protected override ReturnRecord Process()
        {
            var uids = new List<Guid>();
            if (this.InputObject != null)
            {
                // Every piped connection adds its UID, so a batch of three objects becomes one
                // proxy call over three UIDs.
                uids.AddRange(this.InputObject.Select(x => x.HypervisorConnectionUid));
            }
            else
            {
                // ByName sets never bind the UID, so Guid.Empty is used here alongside the given
                // name. ById sets pass the UID with a null name.
                uids.Add(this.HypervisorConnectionUid);
            }

            Dictionary<string, string> metadata;
            // Only the three map sets bind Map, and there it is mandatory. In the other sets it
            // stays null and Name and Value are used.
            if (this.Map != null)
            {
                metadata = PSObjectToStringDictionaryConverter.Convert(this.Map);
                if (metadata == null)
                {
                    // Reports the failed conversion as an invalid-argument error and stops the
                    // command, so the call below never receives a null dictionary.
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord( new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument, null));
                }
            }
            else
            {
                // An empty Value passes validation because of AllowEmptyString and the
                // ValidateLength minimum of 0.
                metadata = new Dictionary<string, string> { { this.Name, this.Value } };
            }
            Dictionary<string, string> returnData;
            // True is the only argument that separates this call from the add cmdlet's. returnData
            // is used only when the call succeeds.
            var result = this.Proxy.SetHypHypervisorConnectionMetadata(out returnData, uids.ToArray(), HypervisorConnectionName, metadata, true, LoggingId);
            if (result.IsSuccess)
            {
                // WriteObject without the enumerate flag sends the whole dictionary as one
                // pipeline object rather than one object per entry.
                this.WriteObject(returnData);
            }

            // The record is returned on failure too, in which case nothing has been written to the
            // pipeline.
            return result;
        }
    }
}
