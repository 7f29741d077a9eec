using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.ServiceModel;
using Obrotro.ConfigurationLogging.Sdk.Utility;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.ObjectMetadata.Commands
{
    /// <summary>
    /// Cmdlet to remove site metadata
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "LogSiteMetadata", DefaultParameterSetName = "ById")]
    public class RemoveLogSiteMetadataCommand : LoggingCmdletBase
    {
        #region Parameters

        /// <summary>
        /// Metadata name
        /// </summary>
        [ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// PSObject that can be cast to Dictionary<string, string>
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", ValueFromPipeline = true)]
        public PSObject Map
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Process the command and perform site metadata removal
        /// </summary>
        /// <returns> Return record indicating the success or failure of cmdlet</returns>
        protected override ReturnRecord Process()
        {
            // This cmdlet has no target id, so the name or Map is applied to the site as a whole.
            Dictionary<string, string> dict;
            if (Map != null)
            {
                dict = PSObjectToStringDictionaryConverter.Convert(Map);
                // A null result means Map could not be read as string pairs. This stops the
                // command.
                if (dict == null)
                {
                    ThrowTerminatingError(
                        SdkErrorRecord.CreateErrorRecord(
                            new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument));
                }
            }
            else
            {
                // Only the key is used for removal, which is why the value is null.
                dict = new Dictionary<string, string> { { Name, null } };
            }

            return Proxy.RemoveLogSiteMetadata(dict, LoggingId);
        }
    }
}
