using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management.Automation;
using Obrotro.Configuration.Sdk;
using Obrotro.Configuration.Sdk.Utility;

namespace Obrotro.Configuration.Sdk.Cmdlets.ObjectMetadata.Commands
{
    /// <summary>
    /// Sets the metadata for the site.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "ConfigSiteMetadata", DefaultParameterSetName = "ByNameValue")]
    [OutputType(typeof(Dictionary<string, string>))]
    public class SetConfigSiteMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the name of the metadata whose value is to be set.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByNameValue")]
        [ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value of the specified metadata key.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByNameValue")]
        [AllowEmptyString]
        [ValidateLength(0, 1000)]
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets a map containing multiple metadata keys and values.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByMap", ValueFromPipeline = true)]
        public PSObject Map { get; set; }

        /// <summary>
        /// Execute the main command logic.
        /// </summary>
        /// <returns>
        /// ReturnRecord containing status and version info.
        /// </returns>
        protected override ReturnRecord Process()
        {
            Dictionary<string, string> metadataMap;

            // Map is bound only in the ByMap set; in ByNameValue, Name and Value are mandatory.
            if (this.Map != null)
            {
                metadataMap = PSObjectToStringDictionaryConverter.Convert(this.Map);

                // A null result means the map could not be converted; the command stops before any
                // change is sent.
                if (metadataMap == null)
                {
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument, null));
                }
            }
            else
            {
                metadataMap = new Dictionary<string, string>();
                // Value may be an empty string because of AllowEmptyString.
                metadataMap[this.Name] = this.Value;
            }

            Dictionary<string, string> metadata;
            // There is one site, so a single Guid.Empty fills the uid array; passing true gives
            // set rather than add behaviour, and the returned metadata is not written out.
            return this.Proxy.SetConfigSiteMetadata(out metadata, new Guid[] { Guid.Empty }, null, metadataMap, true, this.LoggingId);
        }
    }
}
