/*
 * Adds one or more metadata name/value pairs to hypervisor connections chosen by UID, by name or
 * by piped connection objects. Process first gathers the target UIDs. It then builds a string
 * dictionary, either from the Map object or from the single Name and Value pair. Both go to the
 * proxy's set-metadata call, with the connection name, the logging id and a false flag. On success
 * each returned pair is written to the pipeline as its own Metadata object, and the proxy's record
 * is returned either way.
 */
namespace Obrotro.Host.Sdk.Cmdlets.ObjectMetadata.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using Obrotro.Host.Sdk.Utility;

    /// <summary>
    /// This cmdlet add a metadata to HypervisorConnection
    /// </summary>
    [OutputType(typeof(Metadata))]
    [Cmdlet(VerbsCommon.Add, "HypHypervisorConnectionMetadata", DefaultParameterSetName = DefaultParameterSetName)]
    public class AddHypHypervisorConnectionMetadataCommand : LoggingCmdletBase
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
        /// Gets or sets the Object of HypervisorConnection.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ParameterSetName = ByInputObjectParameterSetName)]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ParameterSetName = ByInputObjectMapParameterSetName)]
        public HypervisorConnection[] InputObject { get; set; }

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
            // The proxy takes an array of UIDs, so the single-UID path and the piped-object path
            // both end up in this one list.
            var uids = new List<Guid>();
            if (this.InputObject != null)
            {
                uids.AddRange(this.InputObject.Select(x => x.HypervisorConnectionUid));
            }
            else
            {
                // The ByName sets never bind this property, so the list then holds Guid.Empty and
                // the connection name passed below is the only target the caller gave. In the ById
                // sets the list holds the given UID and the name is null.
                uids.Add(this.HypervisorConnectionUid);
            }

            Dictionary<string, string> metadata;
            // Map is mandatory in its three sets and unbound in the rest, so a non-null Map marks
            // a map set, where Name and Value stay unset.
            if (this.Map != null)
            {
                metadata = PSObjectToStringDictionaryConverter.Convert(this.Map);
                if (metadata == null)
                {
                    // ThrowTerminatingError stops the command here, so the proxy is never called
                    // with a null dictionary.
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord( new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument, null));
                }
            }
            else
            {
                metadata = new Dictionary<string, string> { { this.Name, this.Value } };
            }
            Dictionary<string, string> returnData;
            // The false flag is the only argument that differs from the Set cmdlet's call to this
            // same proxy method. returnData is read only when the call succeeds.
            var result = this.Proxy.SetHypHypervisorConnectionMetadata(out returnData, uids.ToArray(), HypervisorConnectionName, metadata, false, LoggingId);
            if (result.IsSuccess)
            {
                // A returned dictionary of two pairs produces two Metadata objects, each with
                // Property set to the key and Value set to the value.
                returnData.ToList().ForEach((System.Collections.Generic.KeyValuePair<string, string> x) => this.WriteObject(new Metadata { Property = x.Key, Value = x.Value }));
            }

            // The record is returned whether or not the call succeeded, so a failed add writes
            // nothing to the pipeline but still reports its outcome.
            return result;
        }
    }
}
