/*
 * Cmdlet that removes named metadata entries from one or more service hosts. The host IDs come
 * either from the Service objects given as InputObject or from a single ServiceHostId. The entries
 * come either from a Map converted to a string dictionary or from one Name. All IDs and entries go
 * to the proxy in one call, and that call's record is returned.
 */
using Obrotro.Host.Sdk.Utility;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace Obrotro.Host.Sdk.Cmdlets.Management.Commands
{
    [Cmdlet("Remove", "HypServiceMetadata", DefaultParameterSetName = "ById")]
    public class RemoveHypServiceMetadataCommand : LoggingCmdletBase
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
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        [ValidateLength(1, 64)]
        public string Name { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = "ByIdMap", ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", ValueFromPipeline = true)]
        public PSObject Map { get; set; }

        protected override ReturnRecord Process()
        {
            var serviceHostIds = new List<Guid>();
            // InputObject takes precedence: when it is set, ServiceHostId is not read, and three
            // services in give three IDs.
            if (InputObject != null)
            {
                serviceHostIds.AddRange(InputObject.Select(x => x.ServiceHostId));
            }
            else
            {
                serviceHostIds.Add(ServiceHostId);
            }

            Dictionary<string, string> metadataProperties;
            // Map is bound only in the ...Map parameter sets. A conversion result of null ends the
            // cmdlet with a terminating error, so the proxy never gets a null dictionary.
            if (Map != null)
            {
                metadataProperties = PSObjectToStringDictionaryConverter.Convert(Map);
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
                // For removal only the key is used, so its value is null. Name is held to 1 to 64
                // characters by its validation attributes.
                metadataProperties = new Dictionary<string, string> {{Name, null}};
            }

            return Proxy.RemoveServiceMetadata(serviceHostIds.ToArray(), null, metadataProperties, LoggingId);
        }
    }
}
