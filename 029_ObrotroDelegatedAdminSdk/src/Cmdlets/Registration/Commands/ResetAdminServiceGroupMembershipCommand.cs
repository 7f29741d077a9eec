namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.Registration.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>Cmdlet to reset the service group membership of the given service instances.</summary>
    [Cmdlet(VerbsCommon.Reset, "AdminServiceGroupMembership", DefaultParameterSetName = "AllScripts")]
    [OutputType(typeof(ServiceInstance))]
    public class ResetAdminServiceGroupMembershipCommand : Obrotro.DelegatedAdmin.Sdk.Cmdlets.LoggingCmdletBase
    {
        /// <summary>
        /// Instances are collected across all pipeline records so that one reset call covers them
        /// all in EndProcessing.
        /// </summary>
        private readonly List<Obrotro.DelegatedAdmin.Sdk.ServiceInstance> providedConfigServiceInstances = new List<Obrotro.DelegatedAdmin.Sdk.ServiceInstance>();

        /// <summary>Gets or sets the configuration service instances whose group membership is reset.</summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true)]
        [PSObjectToServiceInstanceConverter]
        public ServiceInstance[] ConfigServiceInstance { get; set; }
        
        /// <summary>Called at the end of the cmdlet to perform the work.</summary>
        /// <returns> The return record from the operation.</returns>
        protected override ReturnRecord Process()
        {
            if (this.ConfigServiceInstance != null)
            {
                // Process only buffers input; returning success here means no per-record call is
                // made to the service.
                this.providedConfigServiceInstances.AddRange(this.ConfigServiceInstance);
            }

            return ReturnRecord.CreateRecord(ReturnCode.Success);
        }

        /// <summary>Presents the sum total of the results of the different calls to the cmdlet.</summary>
        protected override void EndProcessing()
        {
            try
            {
                // An empty list is still sent when nothing was piped; the call happens once, after
                // all input arrives.
                var returnRecord = Proxy.ResetServiceGroupMembership(this.providedConfigServiceInstances.ToArray(), this.LoggingId);
                if (!returnRecord.IsSuccess)
                {
                    this.ThrowTerminatingError(CreateErrorRecordForReturnRecord(returnRecord));
                }
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
                // Communication failures get their own return code so they can be told apart from
                // other exceptions.
                this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(exception, ReturnCode.CommunicationError, ErrorCategory.NotSpecified, null));
            }
            catch (Exception exception)
            {
                this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(exception, ReturnCode.ExceptionThrown, ErrorCategory.NotSpecified, null));
            }

            // Reached only when no terminating error was thrown above.
            base.EndProcessing();
        }
    }
}
