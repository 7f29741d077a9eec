namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.ObjectMetadata.Commands
{
    using Obrotro.DelegatedAdmin.Sdk.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;


    /// <summary>Cmdlet to remove metadata from a specified administrator.</summary>
    [Cmdlet(VerbsCommon.Remove, "AdminAdministratorMetadata", DefaultParameterSetName = "ById")]
    public class RemoveAdminAdministratorMetadataCommand : Obrotro.DelegatedAdmin.Sdk.Cmdlets.LoggingCmdletBase
    {
        /// <summary>Gets or sets the AdministratorSid defining the administrator to remove the metadata from.</summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByIdMap")]
        public string AdministratorSid { get; set; }

        /// <summary>Gets or sets the InputObject representing the administrator.</summary>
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

        /// <summary>Gets or sets the matadata that should be removed from the administrator.</summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByIdMap")]
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByInputObjectMap")]
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByNameMap")]
        public System.Management.Automation.PSObject Map { get; set; }

        /// <summary>Called at the end of the cmdlet to perform the work.</summary>
        /// <returns> The return record from the operation.</returns>
        protected override ReturnRecord Process()
        {
            // Exactly one of InputObject, AdministratorSid or AdministratorName is bound per
            // parameter set, which decides how the administrators are named.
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
                // Map binds in the three Map sets; a value that cannot become string pairs ends
                // the command.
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
                // The null value is a placeholder, since only the key is needed for removal.
                map[this.Name] = null;
            }

            // Sids and name are both passed; one of them is empty or null depending on the
            // parameter set used.
            return Proxy.RemoveAdminAdministratorMetadata(sidsToModify.ToArray(), this.AdministratorName, map, this.LoggingId);
        }
    }
}
