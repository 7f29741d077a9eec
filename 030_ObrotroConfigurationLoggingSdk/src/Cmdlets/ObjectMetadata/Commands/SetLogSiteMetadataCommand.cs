/*
 * Sets site-level metadata pairs through Proxy and returns the call's ReturnRecord. The pairs come
 * either from a Map converted to a string dictionary (the ByIdMap set) or from one Name and Value.
 * No host id or input object selects a target, so only the dictionary and LoggingId reach the
 * proxy.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.ServiceModel;
using Obrotro.ConfigurationLogging.Sdk.Utility;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.ObjectMetadata.Commands
{
    /// <summary>
    /// Cmdlet to set site metadata
    /// </summary>
    [OutputType(typeof(Dictionary<string, string>))]
    [Cmdlet(VerbsCommon.Set, "LogSiteMetadata", DefaultParameterSetName = "ById")]
    public class SetLogSiteMetadataCommand : LoggingCmdletBase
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
        /// Metadata value
        /// </summary>
        [ValidateLength(0, 1000)]
        [AllowEmptyString]
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        public string Value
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
        /// Process the command and perform site metadata set operation
        /// </summary>
        /// <returns> Return record indicating the success or failure of cmdlet</returns>
        protected override ReturnRecord Process()
        {
            Dictionary<string, string> dict;
            if (Map != null)
            {
                dict = PSObjectToStringDictionaryConverter.Convert(Map);
                // Conversion failure shows as null and ends the command with a terminating error,
                // so SetLogSiteMetadata is never reached with a null dictionary.
                if (dict == null)
                {
                    ThrowTerminatingError(
                        SdkErrorRecord.CreateErrorRecord(
                            new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument));
                }
            }
            else
            {
                // Name is 1 to 64 characters and Value 0 to 1000, so Name "Region" with Value ""
                // becomes { "Region": "" }.
                dict = new Dictionary<string, string> { { Name, Value } };
            }

            Dictionary<string, string> metadata;
            // The true argument is passed in both parameter sets, and the proxy's ReturnRecord is
            // returned whether or not it reports success.
            return Proxy.SetLogSiteMetadata(out metadata, dict, true, LoggingId);
        }
    }
}
