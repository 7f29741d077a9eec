/*
 * Sets metadata name/value pairs on one or more service hosts through Proxy and, when the call
 * succeeds, writes the metadata dictionary the proxy hands back to the pipeline. Hosts come from
 * Service objects or a single Guid, and the pairs come from a Map converted to a string dictionary
 * or from one Name and Value. Process builds the host array, then the dictionary, then makes one
 * SetServiceMetadata call whose ReturnRecord it returns whether or not it succeeded.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using Obrotro.ConfigurationLogging.Sdk.Utility;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Management.Commands
{
    /// <summary>
    /// Cmdlet to set service metadata
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "LogServiceMetadata", DefaultParameterSetName = "ById")]
    [OutputType(typeof(Dictionary<string, string>))]
    public class SetLogServiceMetadataCommand : LoggingCmdletBase
    {
        #region Parameters

        /// <summary>
        /// Unique Id for service instance
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ById", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid ServiceHostId
        {
            get;
            set;
        }

        /// <summary>
        /// Input object for the cmdlet
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", Position = 1, ValueFromPipeline = true)]
        public Service[] InputObject
        {
            get;
            set;
        }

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
            // Value may be empty but no longer than 1000 characters; AllowEmptyString lets a
            // mandatory "" bind instead of being rejected.
            get;
            set;
        }

        /// <summary>
        /// PSObject that can be cast to Dictionary<string, string>
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", ValueFromPipeline = true)]
        public PSObject Map
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Process the command and prform service metadata set operation 
        /// </summary>
        /// <returns> Return record indicating the success or failure of cmdlet</returns>
        protected override ReturnRecord Process()
        {
            List<Guid> guids = new List<Guid>();
            // Only the object sets bind InputObject; in the id sets it stays null and the single
            // ServiceHostId is used.
            if (InputObject != null)
            {
                guids.AddRange(from x in InputObject select x.ServiceHostId);
            }
            else
            {
                guids.Add(ServiceHostId);
            }

            Dictionary<string, string> dict;
            if (Map != null)
            {
                dict = PSObjectToStringDictionaryConverter.Convert(Map);
                // Conversion failure shows as null and ends the command here, so
                // SetServiceMetadata is never called with a null dictionary.
                if (dict == null)
                {
                    ThrowTerminatingError(
                        SdkErrorRecord.CreateErrorRecord(
                        new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument));
                }
            }
            else
            {
                // In the name sets one pair is built, so Name "Owner" with Value "" gives {
                // "Owner": "" }; an empty value stays an empty string, not null.
                dict = new Dictionary<string, string> { { Name, Value } };
            }

            Dictionary<string, string> metadata;
            // The proxy fills metadata through the out parameter; the null second argument and the
            // true flag are the same in every parameter set.
            ReturnRecord returnRecord = Proxy.SetServiceMetadata(out metadata, guids.ToArray(), null, dict, true, LoggingId);
            if (returnRecord.IsSuccess)
            {
                // Output happens only on success, so a failed call leaves the pipeline empty and
                // is reported through the returned record alone.
                WriteObject(metadata);
            }

            return returnRecord;
        }
    }
}
