using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using Obrotro.Configuration.Sdk;
using Obrotro.Configuration.Sdk.Utility;

namespace Obrotro.Configuration.Sdk.Cmdlets.ObjectMetadata.Commands
{
    /// <summary>
    /// Removes a single property metadata from the site.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "ConfigSiteMetadata", DefaultParameterSetName = "ByName")]
    public class RemoveConfigSiteMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the name of the metadata to be removed.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByName")]
        [ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a map of metadata keys and values.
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

            // Map is bound only in the ByMap set; in ByName, Name is mandatory.
            if (this.Map != null)
            {
                metadataMap = PSObjectToStringDictionaryConverter.Convert(this.Map);

                // A null result means the map could not be converted; the command stops before any
                // request is sent.
                if (metadataMap == null)
                {
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument, null));
                }
            }
            else
            {
                metadataMap = new Dictionary<string, string>();
                // Only the key matters for removal, so its value is left null.
                metadataMap[this.Name] = null;
            }

            // There is one site, so a single Guid.Empty stands in the uid array this call takes.
            return this.Proxy.RemoveConfigSiteMetadata(new Guid[] { Guid.Empty }, null, metadataMap, this.LoggingId);
        }
    }
}
