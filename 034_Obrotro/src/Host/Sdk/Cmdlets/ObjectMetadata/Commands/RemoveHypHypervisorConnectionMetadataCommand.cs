/*
 * Removes metadata entries by name from hypervisor connections chosen by UID, by name or by piped
 * connection objects. Target UIDs are collected the same way the add and set cmdlets collect them.
 * A dictionary of the names to remove is built from either Map or the single Name, and the result
 * of the proxy's remove call is returned directly. Nothing is written to the pipeline, and the
 * cmdlet declares no output type.
 */
namespace Obrotro.Host.Sdk.Cmdlets.ObjectMetadata.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using Obrotro.Host.Sdk.Utility;

    /// <summary>
    /// This cmdlet remove metadata on HypervisorConnection
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "HypHypervisorConnectionMetadata", DefaultParameterSetName = DefaultParameterSetName)]
    public class RemoveHypHypervisorConnectionMetadataCommand : LoggingCmdletBase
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
        [Alias("Property")]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        [ValidateLength(1, 64)]
        [Parameter(Mandatory = true, ParameterSetName = ByNameParameterSetName)]
        [Parameter(Mandatory = true, ParameterSetName = ByIdParameterSetName)]
        [Parameter(Mandatory = true, ParameterSetName = ByInputObjectParameterSetName)]
        public string Name { get; set; }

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
                // Each piped connection contributes its own UID, so two bound objects give a list
                // of two UIDs in input order.
                uids.AddRange(this.InputObject.Select(x => x.HypervisorConnectionUid));
            }
            else
            {
                // The Name sets leave the UID unbound, so Guid.Empty is sent together with the
                // connection name. The ById sets send the given UID with a null name.
                uids.Add(this.HypervisorConnectionUid);
            }

            Dictionary<string, string> metadata;
            // In the map sets Map is mandatory and therefore non-null. Elsewhere it is unbound and
            // the single Name is used instead.
            if (this.Map != null)
            {
                metadata = PSObjectToStringDictionaryConverter.Convert(this.Map);
                if (metadata == null)
                {
                    // Terminates the command before the remove call whenever Map cannot be turned
                    // into a string dictionary.
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord( new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument, null));
                }
            }
            else
            {
                // This cmdlet has no Value parameter, so the single entry uses Name as its key and
                // null as its value.
                metadata = new Dictionary<string, string> { { this.Name, null } };
            }
            
            // Unlike the add and set cmdlets, this takes no output data from the proxy; only its
            // record is returned.
            return this.Proxy.RemoveHypHypervisorConnectionMetadata(uids.ToArray(), HypervisorConnectionName, metadata, LoggingId);
        }
    }
}
