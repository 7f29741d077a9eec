using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.ServiceModel;
using Obrotro.ConfigurationLogging.Sdk.Utility;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Registration.Commands
{
    /// <summary>
    /// Reset service group membership
    /// </summary>
    [OutputType(typeof(ServiceInstance))]
    [Cmdlet(VerbsCommon.Reset, "LogServiceGroupMembership", DefaultParameterSetName = "AllScripts")]
    public class ResetLogServiceGroupMembershipCommand : LoggingCmdletBase
    {
        /// <summary>
        /// List of configuration service instances
        /// </summary>
        readonly List<ServiceInstance> _providedConfigServiceInstances = new List<ServiceInstance>();

        /// <summary>
        /// List of Configuration Logging service instance objects
        /// </summary>
        [PSObjectToServiceInstanceConverterAttribute]
        [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public ServiceInstance[] ConfigServiceInstance
        {
            get;
            set;
        }

        /// <summary>
        /// Process input commands and determine the reset service group action
        /// </summary>
        /// <returns> Return record indicating the success or failure of cmdlet</returns>
        protected override ReturnRecord Process()
        {
            // Process only gathers input and always reports success. The service call itself is
            // deferred to EndProcessing.
            if (ConfigServiceInstance != null)
                _providedConfigServiceInstances.AddRange(ConfigServiceInstance);

            return ReturnRecord.CreateRecord(ReturnCode.Success);
        }

        /// <summary>
        /// End processing command
        /// </summary>
        protected override void EndProcessing()
        {
            try
            {
                // If nothing was piped in, the reset is still sent, with an empty array.
                var returnRecord = Proxy.ResetServiceGroupMembership(_providedConfigServiceInstances.ToArray(), LoggingId);
                if (!returnRecord.IsSuccess)
                {
                    // A failed return record becomes a terminating error, because EndProcessing
                    // has no return record to hand back.
                    ThrowTerminatingError(CreateErrorRecordForReturnRecord(returnRecord));
                }
            }
            catch (CommunicationException exception)
            {
                // WCF communication failures get their own return code, so they can be told apart
                // from other exceptions.
                ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(exception, ReturnCode.CommunicationError, ErrorCategory.NotSpecified));
            }
            catch (Exception exception)
            {
                // If ThrowTerminatingError inside the try throws an exception, this catch also
                // catches it and wraps it in an ExceptionThrown record.
                ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(exception, ReturnCode.ExceptionThrown, ErrorCategory.NotSpecified));
            }

            base.EndProcessing();
        }
    }
}
