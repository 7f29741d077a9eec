namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.ObjectMetadata.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>Cmdlet to set metadata for an administrator.</summary>
    [Cmdlet(VerbsCommon.Set, "AdminAdministratorMetadata", DefaultParameterSetName = "ById")]
    [OutputType(typeof(Dictionary<string, string>))]
    public class SetAdminAdministratorMetadataCommand : Obrotro.DelegatedAdmin.Sdk.Cmdlets.LoggingCmdletBase
    {
        /// <summary>Gets or sets the AdministratorSid defining the administrator to modify.</summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByIdMap")]
        public string AdministratorSid { get; set; }

        /// <summary>Gets or sets the InputObject defining the administrator to modify.</summary>
        [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true, ParameterSetName = "ByInputObject")]
        [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true, ParameterSetName = "ByInputObjectMap")]
        public Administrator[] InputObject { get; set; }

        /// <summary>Gets or sets the name of the metadata key.</summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByName")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        public string Name { get; set; }

        /// <summary>Gets or sets the name of the administrator.</summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByName", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByNameMap", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public string AdministratorName { get; set; }

        /// <summary>Gets or sets the value of the metadata key.</summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByName")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [AllowEmptyString]
        [ValidateLength(0, 1000)]
        public string Value { get; set; }

        /// <summary>Gets or sets the matadata that should be set on the administrator.</summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByIdMap")]
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByInputObjectMap")]
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByNameMap")]
        public System.Management.Automation.PSObject Map { get; set; }

        /// <summary>Called at the end of the cmdlet to perform the work.</summary>
        /// <returns> The return record from the operation.</returns>
        protected override ReturnRecord Process()
        {
            // Sids come from the piped objects or from AdministratorSid; in the ByName sets the
            // list stays empty.
            var sidsToModify = new List<string>();

            if (this.InputObject != null)
            {
                // ByInputObject and ByInputObjectWithMap
                sidsToModify.AddRange(this.InputObject.Select(x => x.Sid));
            }
            else if (this.AdministratorSid != null)
            {
                sidsToModify.Add(this.AdministratorSid);
            }

            Dictionary<string, string> map;

            if (this.Map != null)
            {
                // A map that cannot be converted stops the command rather than setting nothing.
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
                // An empty Value is allowed and stored as the empty string.
                map[this.Name] = this.Value;
            }

            Dictionary<string, string> results;
            // The results the service reports are not written to the pipeline; only the return
            // record reaches the caller.
            return Proxy.SetAdminAdministratorMetadata(out results, sidsToModify.ToArray(), this.AdministratorName, map, true, this.LoggingId);
        }
    }
}
