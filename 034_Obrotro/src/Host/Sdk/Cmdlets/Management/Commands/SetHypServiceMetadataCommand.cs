/*
 * Cmdlet that sets metadata name/value pairs on one or more service hosts and writes the
 * dictionary the proxy returns. Host IDs come from InputObject's services or from a single
 * ServiceHostId. The pairs come from a Map converted to a string dictionary or from one Name and
 * Value. All IDs and pairs go to the proxy in one call; the result is written only when that call
 * succeeds, and its record is returned.
 */
using Obrotro.Host.Sdk.Utility;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace Obrotro.Host.Sdk.Cmdlets.Management.Commands
{
    [Cmdlet("Set", "HypServiceMetadata", DefaultParameterSetName = "ById")]
    [OutputType(typeof (Dictionary<string, string>))]
    public class SetHypServiceMetadataCommand : LoggingCmdletBase
    {
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", Position = 1, ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ById", Position = 1, ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true)]
        public Guid ServiceHostId { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", Position = 1, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true)]
        public Service[] InputObject { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        public string Name { get; set; }

        /// <summary>
        /// Value must be supplied in the ById and ByInputObject sets, but it may be empty and is
        /// held to at most 1000 characters.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        [ValidateLength(0, 1000)]
        [AllowEmptyString]
        public string Value { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", ValueFromPipeline = true)]
        public PSObject Map { get; set; }

        protected override ReturnRecord Process()
        {
            var serviceHostIds = new List<Guid>();
            // When InputObject is given, its hosts are used and ServiceHostId is not read, so two
            // services in give two IDs.
            if (InputObject != null)
            {
                serviceHostIds.AddRange(InputObject.Select(x => x.ServiceHostId));
            }
            else
            {
                serviceHostIds.Add(ServiceHostId);
            }

            Dictionary<string, string> metadataProperties;
            if (Map != null)
            {
                metadataProperties = PSObjectToStringDictionaryConverter.Convert(Map);
                // A Map that cannot be converted ends the cmdlet with a terminating error before
                // any call to the service.
                if (metadataProperties == null)
                {
                    ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(
                        new ParameterBindingException(
                            "Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."),
                        ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument));
                }
            }
            else
            {
                // A single Name and Value become a one-entry dictionary; an empty Value is kept as
                // an empty string.
                metadataProperties = new Dictionary<string, string> {{Name, Value}};
            }

            Dictionary<string, string> results;
            // The same fixed null and true arguments go with every call, whichever parameter set
            // was used.
            var returnRecord = Proxy.SetServiceMetadata(out results, serviceHostIds.ToArray(), null, metadataProperties,
                true, LoggingId);

            // On failure the results dictionary is not written.
            if (returnRecord.IsSuccess)
            {
                WriteObject(results);
            }

            return returnRecord;
        }
    }
}
