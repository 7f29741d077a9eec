/*
 * Removes metadata entries from one or more service hosts through Proxy and returns the resulting
 * ReturnRecord without writing anything to the pipeline. Four parameter sets cross two choices:
 * hosts come from Service objects (InputObject) or from one Guid (ServiceHostId), and keys come
 * from a Map converted to a string dictionary or from a single Name. Process builds the host list
 * first, then the key dictionary, then makes one proxy call with both.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using Obrotro.ConfigurationLogging.Sdk.Utility;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Management.Commands
{
    /// <summary>
    /// Cmdlet to remove service metadata
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "LogServiceMetadata", DefaultParameterSetName = "ById")]
    public class RemoveLogServiceMetadataCommand : LoggingCmdletBase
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
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject")]
        [Parameter(Mandatory = true, ParameterSetName = "ById")]
        public string Name
        {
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
        /// Process the command and perform service metadata removal operation 
        /// </summary>
        /// <returns> Return record indicating the success or failure of cmdlet</returns>
        protected override ReturnRecord Process()
        {
            List<Guid> guids = new List<Guid>();
            // ServiceHostId is a Guid and cannot be null, so testing InputObject is what separates
            // the object sets from the id sets.
            if (InputObject != null)
            {
                // Each Service adds its ServiceHostId in input order; duplicates are kept, so two
                // objects for one host give two equal entries.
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
                // A null result means the Map could not be converted; the terminating error ends
                // the command before the proxy call is made.
                if (dict == null)
                {
                    ThrowTerminatingError(
                        SdkErrorRecord.CreateErrorRecord(
                        new ParameterBindingException("Cannot bind parameter 'Map'. Cannot convert value to type \"Dictionary<string, string>\"."), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument));
                }
            }
            else
            {
                // Without a Map one entry is built with a null value, so Name "Owner" gives {
                // "Owner": null }.
                dict = new Dictionary<string, string> { { Name, null } };
            }

            // Host ids and keys are sent together in a single call, and the second argument is
            // null in every parameter set.
            return Proxy.RemoveServiceMetadata(guids.ToArray(), null, dict, LoggingId);
        }
    }
}
