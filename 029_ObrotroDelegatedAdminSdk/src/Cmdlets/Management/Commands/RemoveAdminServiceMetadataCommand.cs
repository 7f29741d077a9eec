namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.Management.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>Cmdlet to remove metadata from a service.</summary>
    [Cmdlet(VerbsCommon.Remove, "AdminServiceMetadata", DefaultParameterSetName = "ById")]
    public class RemoveAdminServiceMetadataCommand : Obrotro.DelegatedAdmin.Sdk.Cmdlets.LoggingCmdletBase
    {
        /// <summary>Gets or sets the ServiceHostUid defining the service to remove the metadata from.</summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ById")]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByIdMap")]
        public Guid ServiceHostId { get; set; }

        /// <summary>Gets or sets the InputObject defining the service to remove the metadata from.</summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByInputObject")]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByInputObjectMap")]
        public Service[] InputObject { get; set; }

        /// <summary>Gets or sets the name of the metadata to remove.</summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        public string Name { get; set; }

        /// <summary>Gets or sets the matadata that should be removed from the service.</summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByIdMap")]
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByInputObjectMap")]
        public System.Management.Automation.PSObject Map { get; set; }

        /// <summary>Called at the end of the cmdlet to perform the work.</summary>
        /// <returns> The return record from the operation.</returns>
        protected override ReturnRecord Process()
        {
            var serviceHostIds = new List<Guid>();

            // InputObject is set only in the ByInputObject sets, so a non-null array means every
            // piped service is targeted in a single call.
            if (this.InputObject != null)
            {
                // ByInputObject and ByInputObjectMap
                serviceHostIds.AddRange(this.InputObject.Select(x => x.ServiceHostId));
            }
            else
            {
                // In the ById sets ServiceHostId is a Guid, so it is always added, even as
                // Guid.Empty when unbound.
                serviceHostIds.Add(this.ServiceHostId);
            }

            Dictionary<string, string> map;

            if (this.Map != null)
            {
                // A Map that cannot be turned into string pairs yields null and stops the pipeline
                // with an argument error.
                map = PSObjectToStringDictionaryConverter.Convert(this.Map);
                if (map == null)
                {
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(
                        new ParameterBindingException("Cannot bind parameter \'Map\'. Cannot convert value to type \"Dictionary<string, string>\"."),
                        ReturnCode.InvalidParameterCombination,
                        ErrorCategory.InvalidArgument,
                        null));
                }
            }
            else
            {
                // Without a Map only the single Name key is removed; its null value is a
                // placeholder, since removal needs only the key.
                map = new Dictionary<string, string>();
                map[this.Name] = null;
            }

            // All ids and keys go in one request, so one failure reports for the whole batch.
            return Proxy.RemoveServiceMetadata(serviceHostIds.ToArray(), null, map, this.LoggingId);
        }
    }
}
