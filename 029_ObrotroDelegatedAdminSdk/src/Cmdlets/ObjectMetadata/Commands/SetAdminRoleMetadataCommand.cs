/*
 * Sets metadata on one or more admin roles. Process collects role ids from either piped Role
 * objects or RoleId, and builds a name-to-value dictionary from either Name and Value or a
 * converted Map. It then returns the ReturnRecord of the Proxy's SetAdminRoleMetadata call. Each
 * identity form (id, name or role objects) has one set for a single pair and one set for a map,
 * six sets in total, with ById as the default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Text;
using Obrotro.DelegatedAdmin.Sdk.Utility;

namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.ObjectMetadata.Commands
{
    [Cmdlet(VerbsCommon.Set, "AdminRoleMetadata", DefaultParameterSetName = "ById")]
    [OutputType(typeof(Dictionary<string, string>))]
    public class SetAdminRoleMetadataCommand : LoggingCmdletBase
    {
        [Parameter(Mandatory = true, ParameterSetName = "ById", Position = 1, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", Position = 1, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true)]
        public Guid RoleId
        {
            get;
            set;
        }

        [Parameter(Mandatory = true, ParameterSetName = "ByName", Position = 1, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByNameMap", Position = 1, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true)]
        public String RoleName
        {
            get;
            set;
        }

        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", Position = 1, ValueFromPipeline = true)]
        public Role[] InputObject
        {
            get;
            set;
        }

        /// <summary>
        /// Name and Value appear only in the non-map sets, so a single pair and a Map are never
        /// combined in one call.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByName")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        public String Name
        {
            get;
            set;
        }

        /// <summary>
        /// AllowEmptyString lets this mandatory parameter accept an empty string, which PowerShell
        /// otherwise rejects for mandatory strings; the value may be 0 to 1000 characters long.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByName")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [ValidateLength(0, 1000)]
        [AllowEmptyString]
        public String Value
        {
            get;
            set;
        }

        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByNameMap", ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", ValueFromPipeline = true)]
        public PSObject Map
        {
            get;
            set;
        }

        protected override ReturnRecord Process()
        {
            // When InputObject is bound, every role's Id is sent, so piping three roles yields
            // three ids. Otherwise only RoleId is sent; it keeps its default value in the name
            // sets, where RoleName is passed as well.
            List<Guid> rIds = new List<Guid>();
            if (this.InputObject != null)
            {
                rIds.AddRange(from x in this.InputObject select x.Id);
            }
            else
            {
                rIds.Add(this.RoleId);
            }

            Dictionary<String, String> metadata;
            if (this.Map != null)
            {
                // Null from the converter means the Map could not be read as string pairs.
                // ThrowTerminatingError does not return, so a null metadata dictionary is never
                // passed on.
                metadata = PSObjectToStringDictionaryConverter.Convert(this.Map);
                if (metadata == null)
                {
                    ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(
                            new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."),
                        ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument, null));
                }
            }
            else
            {
                metadata = new Dictionary<string, string>();
                // For example, -Name Owner -Value ops produces the single entry Owner = ops.
                metadata[Name] = Value;
            }

            // The dictionary returned through the out parameter is discarded; only the
            // ReturnRecord leaves this method.
            Dictionary<String, String> binded;
            return this.Proxy.SetAdminRoleMetadata(out binded, rIds.ToArray(), this.RoleName,
                metadata, true, LoggingId);
        }
    }
}
