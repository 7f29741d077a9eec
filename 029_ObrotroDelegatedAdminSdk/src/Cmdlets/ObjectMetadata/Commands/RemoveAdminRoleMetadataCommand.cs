namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.ObjectMetadata.Commands
{
    using Obrotro.DelegatedAdmin.Sdk.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;

    /// <summary>Cmdlet to remove a specific metadata property from a role.</summary>
    [Cmdlet(VerbsCommon.Remove, "AdminRoleMetadata", DefaultParameterSetName = "ById")]
    public class RemoveAdminRoleMetadataCommand : Obrotro.DelegatedAdmin.Sdk.Cmdlets.LoggingCmdletBase
    {
        /// <summary>Gets or sets the RoleId defining the role to remove the metadata from.</summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ById")]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByIdMap")]
        public Guid RoleId { get; set; }

        /// <summary>Gets or sets the RoleName defining the role to remove the metadata from.</summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByName", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByNameMap", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public string RoleName { get; set; }
            
        /// <summary>Gets or sets the InputObject defining the role to remove the metadata from.</summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByInputObject")]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByInputObjectMap")]
        public Role[] InputObject { get; set; }

        /// <summary>Gets or sets the name of the metadata which should be removed.</summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByName")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        public string Name { get; set; }
        
        /// <summary>Gets or sets the matadata that should be removed from the role.</summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByIdMap")]
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByInputObjectMap")]
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "ByNameMap")]
        public System.Management.Automation.PSObject Map { get; set; }

        /// <summary>Called at the end of the cmdlet to perform the work.</summary>
        /// <returns> The return record from the operation.</returns>
        protected override ReturnRecord Process()
        {
            var roleIdsToModify = new List<Guid>();

            // Piped roles contribute their Id values; an empty array sends no ids.
            if (this.InputObject != null)
            {
                // ByInputObject and ByInputObjectWithMap
                roleIdsToModify.AddRange(this.InputObject.Select(x => x.Id));
            }
            else
            {
                // In the ByName sets this still adds RoleId, which is Guid.Empty because RoleId is
                // unbound there, alongside RoleName.
                roleIdsToModify.Add(this.RoleId);
            }

            Dictionary<string, string> map;

            if (this.Map != null)
            {
                // Conversion failure is reported as a terminating argument error.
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
                // The key alone marks what to remove; the null value is a placeholder.
                map[this.Name] = null;
            }

            // Ids and RoleName are sent together; RoleName is null in the ById and InputObject
            // sets.
            return Proxy.RemoveAdminRoleMetadata(roleIdsToModify.ToArray(), this.RoleName, map, this.LoggingId);
        }
    }
}
