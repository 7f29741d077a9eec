namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.Management.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>Cmdlet to set metadata on a service.</summary>
    [Cmdlet(VerbsCommon.Set, "AdminServiceMetadata", DefaultParameterSetName = "ById")]
    [OutputType(typeof(Dictionary<string, string>))]
    public class SetAdminServiceMetadataCommand : Obrotro.DelegatedAdmin.Sdk.Cmdlets.LoggingCmdletBase
    {
        /// <summary>Gets or sets the ServiceHostUid defining the service to modify.</summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ById")]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByIdMap")]
        public Guid ServiceHostId { get; set; }

        /// <summary>Gets or sets the InputObject defining the service to modify.</summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByInputObject")]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByInputObjectMap")]
        public Service[] InputObject { get; set; }

        /// <summary>Gets or sets the name of the custom service field.</summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        public string Name { get; set; }

        /// <summary>Gets or sets the value of the custom service field.</summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [AllowEmptyString]
        [ValidateLength(0, 1000)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        public string Value { get; set; }

        /// <summary>Gets or sets the matadata that should be set on the service.</summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByIdMap")]
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByInputObjectMap")]
        public System.Management.Automation.PSObject Map { get; set; }

        /// <summary>Called at the end of the cmdlet to perform the work.</summary>
        /// <returns> The return record from the operation.</returns>
        protected override ReturnRecord Process()
        {
            var serviceHostIds = new List<Guid>();

            // Each piped Service contributes its ServiceHostId; an empty InputObject array sends
            // an empty id list.
            if (this.InputObject != null)
            {
                // ByInputObject and ByInputObjectMap
                serviceHostIds.AddRange(this.InputObject.Select(x => x.ServiceHostId));
            }
            else
            {
                // In the ById sets the Guid is always added, so an unbound id becomes Guid.Empty
                // rather than being skipped.
                serviceHostIds.Add(this.ServiceHostId);
            }

            Dictionary<string, string> map;

            if (this.Map != null)
            {
                // Conversion failure returns null, which is turned into a terminating error
                // instead of sending an empty map.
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
                map = new Dictionary<string, string>();
                // Value allows an empty string while also requiring 1 to 1000 characters when
                // non-empty, so "" can be stored as a value.
                map[this.Name] = this.Value;
            }

            Dictionary<string, string> results;
            // The true flag is passed with every call from this cmdlet; results holds the metadata
            // reported back by the service.
            var result = Proxy.SetServiceMetadata(out results, serviceHostIds.ToArray(), null, map, true, this.LoggingId);
            if (result.IsSuccess)
            {
                // The resulting dictionary is written as one object, not enumerated, only when the
                // call succeeds.
                this.WriteObject(results);
            }

            return result;
        }
    }
}
