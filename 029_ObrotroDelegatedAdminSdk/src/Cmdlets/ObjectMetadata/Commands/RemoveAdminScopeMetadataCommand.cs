/*
 * Removes metadata entries from one or more admin scopes. Process turns whichever parameter set
 * was bound into an array of scope ids and an optional scope name. It then builds a dictionary
 * whose keys name the entries to remove and returns the ReturnRecord of the Proxy's
 * RemoveAdminScopeMetadata call. The six parameter sets pair an identity (id, name or scope
 * objects) with either a single Name or a Map of several keys.
 */
using Obrotro.DelegatedAdmin.Sdk.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Text;

namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.ObjectMetadata.Commands
{
    /// <summary>
    /// ById is the default set, so PowerShell picks it when the bound parameters alone cannot
    /// settle which set applies.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "AdminScopeMetadata", DefaultParameterSetName = "ById")]
    public class RemoveAdminScopeMetadataCommand : LoggingCmdletBase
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
        /// Name exists only in the three non-map sets, so it is never bound together with Map; its
        /// length must be 1 to 64 characters.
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
            // Piped scope objects contribute every Id they hold, so two scopes give a two-element
            // array. Otherwise exactly one id is sent; in the name sets ScopeId is unbound and its
            // default value goes along with ScopeName.
            List<Guid> rIds = new List<Guid>();
            if (this.InputObject != null)
            {
                rIds.AddRange(from x in this.InputObject select x.Id);
            }
            else
            {
                rIds.Add(this.ScopeId);
            }

            Dictionary<String, String> metadata;
            if (this.Map != null)
            {
                // A Map the converter cannot turn into string pairs comes back as null. That ends
                // the command with a terminating error instead of sending a request without keys.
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
                // Only the key marks which entry to remove, so the single entry carries a null
                // value.
                metadata[Name] = null;
            }

            // ScopeName is null unless one of the name sets was used.
            return this.Proxy.RemoveAdminScopeMetadata(
                rIds.ToArray(), this.ScopeName, metadata, LoggingId);
        }
    }
}
