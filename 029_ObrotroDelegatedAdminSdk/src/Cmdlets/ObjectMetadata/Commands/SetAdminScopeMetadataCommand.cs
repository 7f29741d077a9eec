/*
 * Sets metadata on one or more admin scopes in the same way the role command does for roles.
 * Process gathers scope ids from piped Scope objects or from ScopeId, and takes the entries from
 * either a Name and Value pair or a Map converted to string pairs. It passes both, together with
 * ScopeName, to the Proxy's SetAdminScopeMetadata and returns its ReturnRecord. The three identity
 * forms each have a single-pair set and a map set.
 */
using Obrotro.DelegatedAdmin.Sdk.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Text;

namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.ObjectMetadata.Commands
{
    [Cmdlet(VerbsCommon.Set, "AdminScopeMetadata", DefaultParameterSetName = "ById")]
    [OutputType(typeof(Dictionary<string, string>))]
    public class SetAdminScopeMetadataCommand : LoggingCmdletBase
    {
        [Parameter(Mandatory = true, ParameterSetName = "ById", Position = 1, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", Position = 1, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true)]
        public Guid ScopeId
        {
            get;
            set;
        }

        [Parameter(Mandatory = true, ParameterSetName = "ByName", Position = 1, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByNameMap", Position = 1, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true)]
        public String ScopeName
        {
            get;
            set;
        }

        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", Position = 1, ValueFromPipeline = true)]
        public Scope[] InputObject
        {
            get;
            set;
        }

        /// <summary>
        /// This parameter is bound only outside the map sets. Its 1 to 64 character limit applies
        /// to a single key given here, while keys arriving through Map are not checked by these
        /// attributes.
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
        /// An empty string passes binding because of AllowEmptyString, so an entry can be set to ""
        /// rather than being refused; anything over 1000 characters fails validation before Process
        /// runs.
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
            // Piped Scope objects contribute all their Ids. Otherwise the single ScopeId is used,
            // which stays at its default value when a name set supplies ScopeName instead.
            List<Guid> sIds = new List<Guid>();
            if (this.InputObject != null)
            {
                sIds.AddRange(from x in this.InputObject select x.Id);
            }
            else
            {
                sIds.Add(this.ScopeId);
            }
            
            Dictionary<String, String> metadata;
            if (this.Map != null)
            {
                // If the conversion yields null, the command stops with a terminating error
                // reported as an invalid argument.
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
                // Indexer assignment on a fresh dictionary gives exactly one entry, for example
                // Tier = gold for -Name Tier -Value gold.
                metadata[Name] = Value;
            }

            // The out dictionary is required by the call's signature but is never read here.
            Dictionary<String, String> binded;
            return this.Proxy.SetAdminScopeMetadata(out binded, sIds.ToArray(), this.ScopeName, metadata, true, LoggingId);
        }
    }
}
